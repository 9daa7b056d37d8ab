/*
 * Keeps the database connection settings in static properties shared by the whole process, and
 * stores them as one line in bancodados.config.txt beside the executing assembly. Salvar rebuilds
 * the connection string from the properties and overwrites the file. PreencherConfiguracao reads
 * the line back, splits it and fills the properties again. The round trip works only because the
 * build order and the parse positions match, so changing one means changing the other.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace ZalvoVio.entity
{
    public class BancoDados
    {
        public static string StringConnection { get; set; }

        public static string DataSource { get; set; }
        public static string Database { get; set; }
        public static string UserID { get; set; }
        public static string Password { get; set; }
        public static string Charset { get; set; }
        public static string Pooling { get; set; }
        public static string Port { get; set; }
        public static int MinPoolSize { get; set; }
        public static int MaxPoolSize { get; set; }

        /// <summary>
        /// Charset and Pooling are not written into the string, so they never reach the file.
        /// </summary>
        public static void MontarStringConecction()
        {
            StringConnection = string.Format("DataSource={0}; Database={1}; UserID={2}; Password={3}; Port={4}; MinPoolSize={5}; MaxPoolSize={6};",
                DataSource, Database, UserID, Password, Port, MinPoolSize, MaxPoolSize);

        }

        /// <summary>
        /// The caller gets a plain Exception holding only the original message, whether building
        /// the string or writing the file failed.
        /// </summary>
        public static void Salvar()
        {
            try
            {
                MontarStringConecction();
                File.WriteAllText(ObterCaminhoArquivo(), StringConnection);
            }
            catch (Exception er)
            {

                throw new Exception(er.Message);
            }
        }

        public static void PreencherConfiguracao()
        {
            StreamReader sr = null;
            try
            {


                sr = new StreamReader(ObterCaminhoArquivo(), Encoding.UTF8);
                string conteudoArquivo = sr.ReadLine();

                StringConnection = conteudoArquivo;

                string[] aux;
                // Expects seven ';'-separated segments in the order MontarStringConecction writes
                // them. The trailing ';' gives an eighth, empty segment that is ignored, and a
                // value that contains ';' would shift every later field.
                aux = conteudoArquivo.Split(';');

                // Each key prefix is removed and spaces trimmed, e.g. " Database=dados.fdb"
                // becomes "dados.fdb".
                DataSource = aux[0].Replace("DataSource=", "").Trim();
                Database = aux[1].Replace("Database=", "").Trim();
                UserID = aux[2].Replace("UserID=", "").Trim();
                Password = aux[3].Replace("Password=", "").Trim();
                Port = aux[4].Replace("Port=", "").Trim();
                MinPoolSize = int.Parse(aux[5].Replace("MinPoolSize=", "").Trim());
                MaxPoolSize = int.Parse(aux[6].Replace("MaxPoolSize=", "").Trim());
                // Fixed here rather than read, since the file never holds these two.
                Charset = "NONE";
                Pooling = "false";

            }
            catch (Exception er)
            {

                // A missing file, an empty file (ReadLine returns null), fewer than seven segments
                // or a non-numeric pool size all end here as one Exception naming the file and
                // carrying the original message.
                throw new Exception(string.Format("Arquivo bancodados.config.txt fora do formato \n\n{0}", er.Message));
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }


            }

        }

        /// <summary>
        /// Looks in the directory of the executing assembly, not the current working directory.
        /// </summary>
        private static string ObterCaminhoArquivo()
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "bancodados.config.txt");
        }

    }
}
