using System;
using System.Data;

namespace program
{
    public partial class Form1
    {
        private void cbCecha_ValueMemberChanged(object sender, EventArgs e)
        {
            // Mono's ListControl.SelectedValue compares the value with each item's id by Equals,
            // without the conversion to the column's type that .NET's DataView makes, so the
            // saved cecha "-1" (a string) matches no int id and the combo is left with no
            // selection. Under Mono the combo's values are therefore given as text.
            DataTable dt = cbCecha.DataSource as DataTable;
            if (Type.GetType("Mono.Runtime") == null || dt == null || !dt.Columns.Contains(cbCecha.ValueMember)
                || dt.Columns[cbCecha.ValueMember].DataType == typeof(string))
            {
                return;
            }
            DataColumn tekst = dt.Columns.Add(cbCecha.ValueMember + "_tekst", typeof(string));
            foreach (DataRow r in dt.Rows)
            {
                r[tekst] = r[cbCecha.ValueMember].ToString();
            }
            cbCecha.ValueMember = tekst.ColumnName;
        }
    }
}
