/*
 * Sorts TreeNodes newest first by a date-time parsed from the first 16 characters of each node's
 * text.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public class UC_SitzungsprotokollSorter : IComparer
    {
        public int Compare(Object x, Object y)
        {
            TreeNode tmpX, tmpY;
            try
            {
                tmpX = x as TreeNode;
                tmpY = y as TreeNode;

                DateTime tmpDtX = (DateTime?)DateTime.Parse(tmpX.Text.Substring(0, 16)) ?? DateTime.MaxValue;
                DateTime tmpDtY = (DateTime?)DateTime.Parse(tmpY.Text.Substring(0, 16)) ?? DateTime.MaxValue;
                return tmpDtY.CompareTo(tmpDtX);
            } catch (Exception e)
            {
                // Short, unparseable or non-TreeNode input throws; the exception is logged as a
                // warning and the pair counts as equal.
                BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message); return 0;
            }
        }
    }
}
