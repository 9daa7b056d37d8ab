/*
 * Saves an EmpresaRevenda to an XML file and loads it back. The id, the company name and three
 * phone fields are encrypted with Util before writing and decrypted after reading. ler expects a
 * file written by criar, because it decrypts those five fields without checking them first.
 */
using ZalvoVio.entity;
using ZalvoVio.model;
using System.IO;
using System.Xml.Serialization;

namespace ZalvoVio.dao
{
    public class EmpresaRevendaDao
    {
        public void criar(EmpresaRevenda obj, string caminhoNomeArquivoXml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(EmpresaRevenda));
            //Create a new file
            FileStream fs = File.Create(caminhoNomeArquivoXml);
            // The fields are encrypted on the caller's object itself, so once criar returns obj
            // holds the encrypted values; File.Create has already replaced any existing file at
            // the path.
            obj.id = Util.criptografar(obj.id);
            obj.razaoSocial = Util.criptografar(obj.razaoSocial);
            obj.telefone1 = Util.criptografar(obj.telefone1);
            obj.telefone2 = Util.criptografar(obj.telefone2);
            obj.telefone3 = Util.criptografar(obj.telefone3);
            //Serialize the object directly to the file
            serializer.Serialize(fs, obj);

            //Close the file
            fs.Close();
        }

        public EmpresaRevenda ler(string caminhoNomeArquivoXml)
        {
            try
            {
                using (FileStream fs = new FileStream(caminhoNomeArquivoXml, FileMode.Open))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(EmpresaRevenda));
                    EmpresaRevenda e = (EmpresaRevenda)serializer.Deserialize(fs);
                    e.id = Util.descriptografar(e.id);
                    e.razaoSocial = Util.descriptografar(e.razaoSocial);
                    e.telefone1 = Util.descriptografar(e.telefone1);
                    e.telefone2 = Util.descriptografar(e.telefone2);
                    e.telefone3 = Util.descriptografar(e.telefone3);
                    return e;
                }
            }
            catch
            {
                // Any failure, such as a missing file, malformed XML or a decryption error, yields
                // null instead of an exception.
                return null;
            }
        }
    }
}
