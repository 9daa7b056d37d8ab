/*
 * A municipality record whose constructor creates an empty Uf, so Uf fields can be set directly.
 */
using System;

namespace ZalvoVio.model
{
    public class Municipio
    {
        public Municipio()
        {
            Uf = new Uf();
        }

        public int MunicipioId { get; set; }
        public string NomeMunicipio { get; set; }
        public DateTime DataCadastro { get; set; }
        public model.Uf Uf { get; set; }
    }
}
