// Stands in for the API (namespace InsERT) of the host ERP program, which is not rebuilt here:
// the login object GT, which opens the database connection and checks the operator.
using System;
using System.Data.SqlClient;

namespace InsERT
{
    public enum ProduktEnum { gtaProduktSubiekt = 1 }
    public enum AutentykacjaEnum { gtaAutentykacjaWindows = 1 }
    public enum DokFinTypEnum { gtaDokFinTypKP = 17, gtaDokFinTypKW = 18 }

    public class GT
    {
        public ProduktEnum Produkt;
        public string Serwer;
        public string Baza;
        public AutentykacjaEnum Autentykacja;
        public string Uzytkownik;
        public string UzytkownikHaslo;
        public string Operator;
        public string OperatorHaslo;

        /// <summary>
        /// The arguments a and b are ignored here, and no host program is started. The stub only
        /// opens an SQL connection and checks the operator's password against pd_Uzytkownik,
        /// whereas the real Uruchom launches the host program.
        /// </summary>
        public object Uruchom(int a, int b)
        {
            string logowanie = Autentykacja == AutentykacjaEnum.gtaAutentykacjaWindows ? "Integrated Security=SSPI"
                : "User ID=" + Uzytkownik + ";Password=" + UzytkownikHaslo;
            SqlConnection polaczenie = new SqlConnection("Persist Security Info=True;" + logowanie + ";Data Source=" + Serwer + ";Initial Catalog=" + Baza + ";Connect Timeout=22");
            try
            {
                polaczenie.Open();
                string op = (Operator ?? "").Trim();
                SqlCommand cmd = new SqlCommand("select uz_Id, isnull(uz_Haslo,''), ltrim(rtrim(isnull(uz_Nazwisko,'') + ' ' + isnull(uz_Imie,''))) from pd_Uzytkownik where ltrim(rtrim(isnull(uz_Nazwisko,'') + ' ' + isnull(uz_Imie,''))) = @operator", polaczenie);
                cmd.Parameters.AddWithValue("@operator", op);
                int id; string haslo, nazwa;
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    if (!r.Read()) throw new Exception("Nie znaleziono operatora \"" + op + "\".");
                    id = Convert.ToInt32(r.GetValue(0)); haslo = Convert.ToString(r.GetValue(1)); nazwa = Convert.ToString(r.GetValue(2));
                }
                if ((OperatorHaslo ?? "") != haslo) throw new Exception("Błędne hasło operatora \"" + op + "\".");
                return new Subiekt(polaczenie, id, nazwa);
            }
            catch
            {
                polaczenie.Dispose();
                throw;
            }
        }
    }

    public class GTClass : GT { }
}
