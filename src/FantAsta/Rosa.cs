/*
 * Models one auction squad: its players, the credits spent on them and its count of players per
 * role, with IDGioc kept as a list of the players' IDs. LoadRosa reads a squad from an INI file,
 * fetches its players through GlobalState and recomputes the totals. SalvaRosa writes the same
 * keys to a file named from the ID, which EliminaRosaFile deletes. AggiungiGiocatore and
 * RimuoviGiocatore update players, IDs and credits one at a time, while AggiornaProprieta rebuilds
 * every derived value from Giocatori.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace FantAsta
{
    public class Rosa
    {
        public int ID;
        public string Nome = "";
        public int FmlSpesi;
        public List<Player> Giocatori = new List<Player>();
        /// <summary>
        /// True marks the squad as the user's own; RosaAdapter shows such squads in orange.
        /// </summary>
        public Boolean Mia;

        //Variabili per memorizzare il numero di giocatori per ruolo
        public int NumPor;
        public int NumDif;
        public int NumCen;
        public int NumTre;
        public int NumAtt;
        /// <summary>
        /// Player IDs matching Giocatori, used by AggiungiGiocatore and RimuoviGiocatore to reject
        /// duplicates and find members.
        /// </summary>
        public List<int> IDGioc = new List<int>();
        /// <summary>
        /// Recounts from Giocatori alone; a player whose role is null or not one of the five codes
        /// still adds its value and ID but raises no role counter.
        /// </summary>
        public void AggiornaProprieta()
        {
            NumPor = 0;
            NumDif = 0;
            NumCen = 0;
            NumTre = 0;
            NumAtt = 0;
            FmlSpesi = 0;
            IDGioc.Clear();
            foreach (Player P in Giocatori)
            {

                if (P.Anno_in_Corso.Ruolo != null) 
                {
                    if (P.Anno_in_Corso.Ruolo == "Por")
                    { NumPor++; }
                    else if (P.Anno_in_Corso.Ruolo == "Dif")
                    { NumDif++; }
                    else if (P.Anno_in_Corso.Ruolo == "Cen")
                    { NumCen++; }
                    else if (P.Anno_in_Corso.Ruolo == "Tre")
                    { NumTre++; }
                    else if (P.Anno_in_Corso.Ruolo == "Att")
                    { NumAtt++; }
                }
                FmlSpesi += P.Valore;
                IDGioc.Add(P.ID);
            }

        }
        public void LoadRosa(string path)
        {
            //apro il file della rosa e carico il contenuto
            MicroIni.IniFile mi = new MicroIni.IniFile(path);
            Mia = Boolean.Parse(mi.GetValue("INFO", "Mia", "False"));
            Nome = mi.GetValue("INFO", "Nome", "");
            ID = int.Parse(mi.GetValue("INFO", "ID", "None"));
            string[] splitted = mi.GetValue("INFO", "Giocatori", "").Split(new char[] { '+' });
            if (splitted.Length > 0)
            {
                List<int> Temp = new List<int>();
                foreach (string iD in splitted)
                {
                    int number = -1;
                    // SalvaRosa ends each ID with '+', so "3+7+" splits into "3", "7" and "", and
                    // the empty or any non-numeric piece fails TryParse and is skipped.
                    if (int.TryParse(iD, out number))
                    {
                        Temp.Add(number);
                    }
                }
                IDGioc.Clear();
                // The old player list is sorted by ID before Giocatori is replaced by the players
                // looked up from the IDs.
                GlobalState.OrdinaPerRuolo(Giocatori, true);
                Giocatori = GlobalState.GetListaByIDs(Temp);
                IDGioc.AddRange(Temp);
                // Clears IDGioc and refills it from the players actually returned, replacing the
                // raw IDs just added.
                this.AggiornaProprieta();
            }
        }
        public void SalvaRosa()
        {
            string path = System.IO.Path.Combine(GlobalState.myDirPathOK, "RosaAsta_" + ID.ToString() + ".ini");
            MicroIni.IniFile mi = new MicroIni.IniFile(path);
            mi.SetValue("INFO", "Nome", Nome);
            mi.SetValue("INFO", "Mia", Mia.ToString());
            mi.SetValue("INFO", "ID", ID.ToString());
            string tempStr = "";
            foreach (Player P in Giocatori)
            {
                // Each ID is followed by '+', e.g. IDs 3 and 7 give "3+7+", the format LoadRosa
                // splits.
                tempStr += P.ID + "+";
            }
            mi.SetValue("INFO", "Giocatori", tempStr);
            mi.Save();
        }
        /// <summary>
        /// Returns an empty string on success or the exception message on failure, so callers check
        /// the text instead of catching.
        /// </summary>
        public string SalvaRosaFF()
        {
            string Risultato = "";
            try{
              string path = Path.Combine(GlobalState.myDirPathOK, this.Nome + ".txt");
	     List<string> AllLines = new List<string>();
             foreach (Player P in this.Giocatori)
            {
                // Players with IsTitolo set are left out; each line holds ID, name, team, value
                // and role, each followed by '+'.
                if (!P.IsTitolo) {
               string Line = P.ID+"+";
               Line += P.Nome + "+";
               Line += P.Anno_in_Corso.Squadra+"+";
               Line += P.Valore+"+";
               Line += P.Anno_in_Corso.Ruolo + "+";
          AllLines.Add(Line);
  }
  }
            File.WriteAllLines(path,AllLines.ToArray() );
}catch(Exception E){
Risultato=E.Message;
}
return Risultato;
        }
        /// <summary>
        /// A player whose ID is already present is ignored; role counters stay unchanged until
        /// AggiornaProprieta runs.
        /// </summary>
        public void AggiungiGiocatore(Player P)
        {
            if (!IDGioc.Contains(P.ID))
            {
                IDGioc.Add(P.ID);
                this.Giocatori.Add(P);
                FmlSpesi += P.Valore;

            }

        }
        /// <summary>
        /// Removes only the first player with this ID and subtracts its value; an unknown ID
        /// changes nothing, and role counters are not updated.
        /// </summary>
        public void RimuoviGiocatore(int id)
        {
            if (IDGioc.Contains(id))
            {
                for (int i = 0; i < Giocatori.Count; i++)
                {
                    if (Giocatori[i].ID == id)
                    {
                        FmlSpesi -= Giocatori[i].Valore;
                        Giocatori.RemoveAt(i);
                        break;
                    }

                }
                IDGioc.Remove(id);

            }

        }
        public void EliminaRosaFile()
        {
            // Same path that SalvaRosa writes for this ID.
            string fname = System.IO.Path.Combine(GlobalState.myDirPathOK, "RosaAsta_" + ID.ToString() + ".ini");
            if (File.Exists(fname))
            {
                File.Delete(fname);
            }
        }

    }
}
