using System;
using System.Data;
using System.Windows.Forms;

namespace program
{
    public partial class Form1
    {
        /// <summary>
        /// The settings keep the ids of the card, transfer, warehouse, register and feature lists as
        /// text, and wczytaj selects them by that text. .NET converts the text to the id column's
        /// type when it looks the value up; Mono compares with Equals and finds nothing. So a list
        /// bound to a number column gets a text copy of it as its value member.
        /// </summary>
        private void lista_ValueMemberChanged(object sender, EventArgs e)
        {
            ComboBox lista = (ComboBox)sender;
            DataTable dt = lista.DataSource as DataTable;
            if (dt == null || !dt.Columns.Contains(lista.ValueMember) || dt.Columns[lista.ValueMember].DataType == typeof(string))
            {
                return;
            }
            DataColumn tekst = dt.Columns.Add(lista.ValueMember + "_tekst", typeof(string));
            foreach (DataRow r in dt.Rows)
            {
                r[tekst] = r[lista.ValueMember].ToString();
            }
            lista.ValueMember = tekst.ColumnName;
        }
    }
}
