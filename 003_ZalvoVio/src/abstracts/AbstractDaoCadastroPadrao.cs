/*
 * Contract for data-access classes of T. Subclasses provide SQL text for insert, update, delete,
 * select and ordering, plus id-keyed operations and a list query taking a T.
 */
using System.Collections.Generic;

namespace ZalvoVio.abstracts
{
    public abstract class AbstractDaoCadastroPadrao<T>
    {
        public abstract string getSqlInsert();
        public abstract string getSqlUpdate();
        public abstract string getSqlDelete();
        public abstract string getSqlSelect();
        public abstract string getSqlOrderBy();
        public abstract void Insert(T obj);
        public abstract void Update(T obj);
        public abstract void Delete(int idObj);
        public abstract T GetById(int idObj);
        public abstract List<T> Get(T obj);
    }
}
