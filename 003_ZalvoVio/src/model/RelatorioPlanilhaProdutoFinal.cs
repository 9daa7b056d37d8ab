/*
 * Holds a fixed grid of 48 strings for one report sheet. There are four column groups, col12,
 * col18, col25 and colTotais, each with rows linha01 to linha12. A cell's position is carried only
 * by its property name, so adding a row means adding a property to every group.
 */
namespace ZalvoVio.model
{
    public class RelatorioPlanilhaProdutoFinal
    {

        /// <summary>
        /// col12 group, rows linha01 to linha12; each cell holds a preformatted string.
        /// </summary>
        public string col12linha01 { get; set; }
        public string col12linha02 { get; set; }
        public string col12linha03 { get; set; }
        public string col12linha04 { get; set; }
        public string col12linha05 { get; set; }
        public string col12linha06 { get; set; }
        public string col12linha07 { get; set; }
        public string col12linha08 { get; set; }
        public string col12linha09 { get; set; }
        public string col12linha10 { get; set; }
        public string col12linha11 { get; set; }
        public string col12linha12 { get; set; }


        /// <summary>
        /// col18 group, with the same twelve rows as col12, so a row number lines up across groups.
        /// </summary>
        public string col18linha01 { get; set; }
        public string col18linha02 { get; set; }
        public string col18linha03 { get; set; }
        public string col18linha04 { get; set; }
        public string col18linha05 { get; set; }
        public string col18linha06 { get; set; }
        public string col18linha07 { get; set; }
        public string col18linha08 { get; set; }
        public string col18linha09 { get; set; }
        public string col18linha10 { get; set; }
        public string col18linha11 { get; set; }
        public string col18linha12 { get; set; }


        /// <summary>
        /// col25 group, again twelve rows matching the other groups.
        /// </summary>
        public string col25linha01 { get; set; }
        public string col25linha02 { get; set; }
        public string col25linha03 { get; set; }
        public string col25linha04 { get; set; }
        public string col25linha05 { get; set; }
        public string col25linha06 { get; set; }
        public string col25linha07 { get; set; }
        public string col25linha08 { get; set; }
        public string col25linha09 { get; set; }
        public string col25linha10 { get; set; }
        public string col25linha11 { get; set; }
        public string col25linha12 { get; set; }


        /// <summary>
        /// colTotais group; these are stored values, not sums computed from the three groups above.
        /// </summary>
        public string colTotaislinha01 { get; set; }
        public string colTotaislinha02 { get; set; }
        public string colTotaislinha03 { get; set; }
        public string colTotaislinha04 { get; set; }
        public string colTotaislinha05 { get; set; }
        public string colTotaislinha06 { get; set; }
        public string colTotaislinha07 { get; set; }
        public string colTotaislinha08 { get; set; }
        public string colTotaislinha09 { get; set; }
        public string colTotaislinha10 { get; set; }
        public string colTotaislinha11 { get; set; }
        public string colTotaislinha12 { get; set; }
    }
}
