/*
 * Keeps the selected month, year and company as process-wide static state and derives reference
 * values from them. CriaArquivoPeriodoSelecionadoXml saves month, year and company id to
 * PeriodoSelecionado.xml under Util.caminhoAplicacao. LeXmlPreenchePeriodoSelecionado restores
 * them by position, so it depends on the element order the writer uses. Company name, CNPJ and
 * state registration are not saved.
 */
using ZalvoVio.enumerators;
using System;
using System.Text;
using System.Xml;

namespace ZalvoVio.entity
{
    public static class PeriodoSelecionado
    {
        public static EnumMes Mes { get; set; }
        public static int Ano { get; set; }
        public static int EmpresaId { get; set; }
        public static string RazaoSocialEmpresa { get; set; }
        public static string CnpjEmpresa { get; set; }
        public static string InscricaoEstadualEmpresa { get; set; }
        /// <summary>
        /// Joins the four-digit year and two-digit month value into a yyyyMM number; for example,
        /// Ano 2021 and month value 4 give "202104", parsed to 202104.
        /// </summary>
        public static int AnoMesReferencia { get { return int.Parse(string.Format("{0}{1}", Ano.ToString("0000"), Mes.GetHashCode().ToString("00"))); } }
        public static string MesAnoReferenciaFormatada { get { return string.Format("{0}/{1}", Mes.ToString(), Ano.ToString("0000")); } }

        public static EnumStatusAtivoInativo StatusCnpj { get; set; }
        public static DateTime UltimoDiaReferencia { get { return Util.ultimoDiaMes(Mes.GetHashCode(), Ano); } }
        public static DateTime PrimeiroDiaReferencia { get { return DateTime.Parse("01/" + Mes.GetHashCode().ToString("00") + "/" + Ano.ToString("0000")); } }

        public static void CriaArquivoPeriodoSelecionadoXml()
        {
            try
            {
                // Any existing file is deleted first, so each call writes a fresh document.
                Util.deletarArquivo(Util.caminhoAplicacao + @"\PeriodoSelecionado.xml");

                XmlTextWriter writer = new XmlTextWriter(Util.caminhoAplicacao + @"\PeriodoSelecionado.xml", Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;

                writer.WriteStartDocument();

                writer.WriteStartElement("PeriodoSelecionado");

                writer.WriteStartElement("mes");
                // The month is stored as its numeric value, not its name, so the reader parses it
                // back from a number.
                writer.WriteValue(Mes.GetHashCode());
                writer.WriteEndElement();

                writer.WriteStartElement("ano");
                writer.WriteValue(Ano);
                writer.WriteEndElement();

                writer.WriteStartElement("idEmpresa");
                writer.WriteValue(EmpresaId);
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
            catch (Exception ex)
            { throw (new Exception(ex.Message)); }
        }
        public static void LeXmlPreenchePeriodoSelecionado()
        {
            EnumMes mes;
            int conta = 0;
            try
            {
                // If the file is absent, nothing changes and the current static values stay.
                if (System.IO.File.Exists(Util.caminhoAplicacao + @"\PeriodoSelecionado.xml"))
                {
                    XmlTextReader reader = new XmlTextReader(Util.caminhoAplicacao + @"\PeriodoSelecionado.xml");
                    // A null resolver stops the reader from fetching external resources referenced
                    // by the document.
                    reader.XmlResolver = null;

                    while (reader.Read())
                    {
                        // Text nodes are taken by position: the first is the month, the second the
                        // year and the third the company id; any later text node is ignored.
                        if (reader.NodeType == XmlNodeType.Text)
                        {
                            conta++;
                            if (conta == 1)
                            {
                                // The TryParse result is not checked, so if parsing fails, mes
                                // holds the enum's default value and that is assigned to Mes.
                                Enum.TryParse<EnumMes>(reader.Value.ToString(), out mes);
                                Mes = mes;
                            }
                            else if (conta == 2)
                            { Ano = int.Parse(reader.Value.ToString()); }
                            else if (conta == 3)
                            { EmpresaId = int.Parse(reader.Value.ToString()); }
                        }
                    }
                    reader.Close();
                }
            }
            catch (Exception ex)
            { throw (new Exception(ex.Message)); }
        }
    }
}
