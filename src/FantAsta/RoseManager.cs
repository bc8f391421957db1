/*
 * Keeps the teams loaded from the "RosaAsta_*.ini" files in GlobalState.myDirPathOK, along with a
 * parallel list of their IDs and the index and name of the team marked Mia. LoadRose rebuilds both
 * lists from disk. NewRosa takes the lowest free ID, saves the new team and appends it, while
 * DeleteRosa removes the team's file and entry and then re-marks Mia. RoseIDs must stay in step
 * with Rose, or GetNewID could hand out an ID already in use.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace FantAsta
{
    public class RoseManager
    {
        public List<Rosa> Rose;
        public List<Int32> RoseIDs;

        /// <summary>
        /// -1 and an empty MiaNome mean no team is marked Mia.
        /// </summary>
        public Int32 MiaIndex = -1;
        public String MiaNome = "";

        public RoseManager()
        {
            Rose = new List<Rosa>();
            RoseIDs = new List<Int32>();
        }

        public void LoadRose()
        {
            Rose.Clear();
            DirectoryInfo RosaDirs = new DirectoryInfo(GlobalState.myDirPathOK);
            foreach (FileInfo fi in RosaDirs.GetFiles("RosaAsta_*.ini"))
            {
                Rosa R = new Rosa();
                R.LoadRosa(fi.FullName);
                Rose.Add(R);
            }

            // IDs are collected only after every file has loaded, so RoseIDs ends up in the same
            // order as Rose.
            RoseIDs.Clear();
            for(Int32 i = 0; i < Rose.Count; i++)
            {
                RoseIDs.Add(Rose[i].ID);

                // If several files are marked Mia, the last one in the list wins.
                if(Rose[i].Mia==true)
                {
                    MiaIndex = i;
                    MiaNome = Rose[i].Nome;
                }
            }
            
       }

        public void SaveRose()
        {
            foreach (Rosa R in Rose)
                R.SalvaRosa();
        }

        public void NewRosa()
        {
            Rosa R = new Rosa();
            // GetNewID records the ID in RoseIDs itself, so a second NewRosa gets the next free
            // number.
            R.ID = GetNewID();
            R.SalvaRosa();
            Rose.Add(R);
        }

        public String GetNomeRosabyID(Int32 id)
        {
            foreach (Rosa R in Rose)
                if (R.ID == id)
                    return R.Nome;

            // An empty string means no team has this ID; the first match wins if IDs repeat.
            return "";
        }

        public Int32 GetIDRosabyNome(String nome)
        {
            foreach (Rosa R in Rose)
                if (R.Nome == nome)
                    return R.ID;

            // -1 means no team has this name; with duplicate names, the first one in list order is
            // used.
            return -1;
        }

        /// <summary>
        /// Adds straight to the Giocatori list of the first team with that name; with no match,
        /// nothing is added.
        /// </summary>
        public void AddGiocatore(String nomeRosa, Player P)
        {
            foreach (Rosa R in Rose)
                if (R.Nome == nomeRosa)
                {
                    R.Giocatori.Add(P);
                    break;
                }
        }

        /// <summary>
        /// Routes the player by its own RosaID and goes through AggiungiGiocatore rather than the
        /// raw list.
        /// </summary>
        public void AddGiocatore(Player P)
        {
            foreach (Rosa R in Rose)
                if (R.ID == P.RosaID)
                {
                    R.AggiungiGiocatore(P);
                    break;
                }
        }

        public void RemoveGiocatore(Int32 idRosa, Int32 idPlayer)
        {
            foreach (Rosa R in Rose)
                if (R.ID == idRosa)
                {
                    R.RimuoviGiocatore(idPlayer);
                    break;
                }
        }

        public List<String> ListaNomiRose
        {
            get 
            {
                // Builds a new list on each read, in Rose order.
                List<String> R = new List<string>();
                foreach (Rosa rosa in Rose)
                    R.Add(rosa.Nome);

                return R;
            } 
        }

        public List<String> ListaNomiRoseNonMia
        {
            get
            {
                List<String> R = new List<string>();
                foreach (Rosa rosa in Rose)
                    if(!rosa.Mia)
                        R.Add(rosa.Nome);

                return R;
            }
        }

        public void AggiornaProprietaRose()
        {
            foreach (Rosa R in Rose)
                R.AggiornaProprieta();
        }

        public void ChangeNomeRosa(Int32 index, String name)
        {
            // An out-of-range index is ignored.
            if (index >= 0 && Rose.Count > index)
                Rose[index].Nome = name;
        }

        /// <summary>
        /// The ID is read before RemoveAt so it can leave RoseIDs and be reused by the next new
        /// team; MiaIndex follows the teams that move up. An out-of-range index does nothing.
        /// </summary>
        public void DeleteRosa(Int32 index)
        {
            if (index >= 0 && Rose.Count > index)
            {
                RoseIDs.Remove(Rose[index].ID);
                Rose[index].EliminaRosaFile();
                Rose.RemoveAt(index);
                SetMia(Rose.FindIndex(R => R.Mia));
            }
        }

        /// <summary>
        /// Exactly the team at index becomes Mia; an out-of-range index clears the mark on every
        /// team. MiaIndex and MiaNome follow it.
        /// </summary>
        public void SetMia(Int32 index)
        {
            MiaIndex = (index >= 0 && index < Rose.Count) ? index : -1;
            MiaNome = (MiaIndex >= 0) ? Rose[index].Nome : "";
            for (Int32 i = 0; i < Rose.Count; i++)
            {
                Rose[i].Mia = (i == index);
            }
        }

        private Int32 GetNewID()
        {
            // Returns the lowest unused ID from 0 to 998; for example, with RoseIDs {0, 1, 3} it
            // returns 2. When all 999 are taken it returns -1.
            for (Int32 i = 0; i < 999; i++)
            {
                if (!RoseIDs.Contains(i))
                {
                    RoseIDs.Add(i);
                    return i;
                }
            }

            return -1;
        }
    }
}
