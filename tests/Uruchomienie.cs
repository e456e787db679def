/*
 * Starts Form1 without a valid license and checks three things: the demo warning, the operator
 * shown on groupBox1, and a receipt with the PA prefix already in the document list.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace program.Tests
{
    public class Uruchomienie
    {
        [Fact]
        public void Start_w_demo_loguje_i_listuje_dzisiejsze_dokumenty()
        {
            Okna.Uruchom(() =>
            {
                Form1 f = Okna.Start();
                Assert.Contains(Okna.Teksty, t => t.StartsWith("Błąd licencji: Brak lub zły nr licencji. Program pracuje w wersji DEMO."));
                Assert.Equal("Operator: Szef Adam", ((GroupBox)Okna.Pole(f, "groupBox1")).Text);
                DataGridView lista = (DataGridView)Okna.Pole(f, "dataGridView1");
                Assert.Contains(lista.Rows.Cast<DataGridViewRow>(), r => r.Cells["Nr Dokumentu"].Value.ToString().StartsWith("PA "));
            });
        }
    }
}
