/*
 * Reads and restores the column widths of ListView and DataGridView controls as plain int arrays,
 * so an array taken by GetWidth can later be passed back to SetWidth for the same kind of control.
 * Entries are matched to columns by position. Every method swallows all exceptions, so a failure
 * yields a shorter array or a partly applied layout instead of an error.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PublicExpense
{
    /// <summary>
    /// カラム
    /// </summary>
    class ColWidth
    {
        /// <summary>
        /// カラム幅取得
        /// </summary>
        /// <param name="lv"></param>
        /// <returns></returns>
        public static int[] GetWidth(ListView lv)
        {
            List<int> lstWidth = new List<int>();
            try
            {
                foreach (ColumnHeader col in lv.Columns)
                {
                    // A column whose header text StrUty.IsEmpty treats as empty is stored as width
                    // 0, so restoring this array gives that column width 0.
                    if (!StrUty.IsEmpty(col.Text))
                    {
                        lstWidth.Add(col.Width);
                    }
                    else
                    {
                        lstWidth.Add(0);
                    }
                }
            }
            catch
            { }

            return lstWidth.ToArray();
        }

        /// <summary>
        /// カラム幅取得
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public static int[] GetWidth(DataGridView dgv)
        {
            List<int> lstWidth = new List<int>();
            try
            {
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    lstWidth.Add(col.Width);
                }
            }
            catch
            { }

            return lstWidth.ToArray();
        }

        /// <summary>
        /// カラム幅設定
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="arList"></param>
        public static void SetWidth(ListView lv, int[] arList)
        {
            try
            {
                // Applying stops at the column count, so extra array entries are ignored and a
                // shorter array leaves the remaining columns unchanged.
                for (int i = 0; i < arList.Length; i++)
                {
                    if (lv.Columns.Count > i)
                    {
                        lv.Columns[i].Width = arList[i];
                    }
                }
                lv.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// カラム幅設定
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="arList"></param>
        /// <param name="check"></param>
        public static void SetWidth(DataGridView dgv, int[] arList, int check = 0)
        {
            try
            {
                // With check above 0, column 0 gets that width and an empty header, and arList
                // shifts one place right: check = 30 and arList {100, 80} give widths 30, 100 and
                // 80 to columns 0, 1 and 2.
                if (check>0) {
                    dgv.Columns[0].Width = check;
                    dgv.Columns[0].HeaderText = "";
                    for (int i = 0; i < arList.Length; i++)
                    {
                        if (dgv.Columns.Count > (i + 1))
                        {
                            dgv.Columns[i + 1].Width = arList[i];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < arList.Length; i++)
                    {
                        if (dgv.Columns.Count > i)
                        {
                            dgv.Columns[i].Width = arList[i];
                        }
                    }
                }
                dgv.Refresh();
            }
            catch { }
        }
    }
}
