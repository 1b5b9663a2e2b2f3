namespace PublicExpense
{
    /// <summary>
    /// 公費マスタ
    /// </summary>
    public class Kouhi
    {
        /// <summary>
        /// 公費種別
        /// </summary>
        public string Class = "";
        /// <summary>
        /// 公費名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 受給者番号
        /// </summary>
        public string JyukyushaNo = "";
        /// <summary>
        /// 有効開始年月日
        /// </summary>
        public string StartDate = "";
        /// <summary>
        /// 有効終了年月日
        /// </summary>
        public string EndDate = "";
        /// <summary>
        /// 長期入院該当年月日
        /// </summary>
        public string ChoukiDate = "";
        /// <summary>
        /// 限度額情報メモ
        /// </summary>
        public string Limit_Memo = "";
    }
}
