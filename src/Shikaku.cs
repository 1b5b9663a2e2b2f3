namespace PublicExpense
{
    /// <summary>
    /// 資格情報
    /// </summary>
    public class Shikaku
    {
        /// <summary>
        /// 薬剤情報同意
        /// </summary>
        public bool YakujoDoui;
        /// <summary>
        /// 手術情報同意
        /// </summary>
        public bool SyujutuDoui;
        /// <summary>
        /// 診療情報同意
        /// </summary>
        public bool SinryoDoui;
        /// <summary>
        /// 特定健診情報同意
        /// </summary>
        public bool KensinDoui;
    }
}
