/*
 * Checks MicroIni.IniFile. Values saved to disk come back through a fresh instance, and section
 * names ignore letter case. A missing section or key gives the caller's default. SelectSection
 * followed by AdvanceEntry walks a section's keys.
 */
using System.Collections.Generic;
using System.IO;
using MicroIni;
using Xunit;

namespace FantAsta.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void Save_SiRileggeDaUnaNuovaIstanza()
        {
            string path = Path.Combine(Comune.NuovaCartella(), "prova.ini");
            var ini = new IniFile(path);
            ini.SetValue("Generale", "Nome", " Mario ");
            ini.SetValue("Generale", "Crediti", "250");
            ini.SetValue("Altro", "Chiave", "a=b");
            Assert.True(ini.Save());

            var letto = new IniFile(path);
            // The spaces around " Mario " are not kept after saving and reading back.
            Assert.Equal("Mario", letto.GetValue("Generale", "Nome", ""));
            Assert.Equal("250", letto.GetValue("Generale", "Crediti", ""));
            // A value that contains '=' comes back whole.
            Assert.Equal("a=b", letto.GetValue("Altro", "Chiave", ""));
            Assert.True(letto.KeyExists("Altro", "Chiave"));
        }

        [Fact]
        public void Sezioni_MaiuscoleIgnorate_EDefault()
        {
            var ini = new IniFile(Path.Combine(Comune.NuovaCartella(), "x.ini"));
            ini.SetValue("Generale", "k", "v");
            Assert.True(ini.SectionExists("GENERALE"));
            ini.SetValue("GENERALE", "k", "w");
            // "GENERALE" overwrote the key that was first set under "Generale".
            Assert.Equal("w", ini.GetValue("GENERALE", "k", "def"));
            Assert.Equal("def", ini.GetValue("Generale", "manca", "def"));
            Assert.Equal("def", ini.GetValue("Manca", "k", "def"));
        }

        [Fact]
        public void SelectSection_PoiAdvanceEntry_ScorreLeChiaviInOrdine()
        {
            var ini = new IniFile(Path.Combine(Comune.NuovaCartella(), "x.ini"));
            // With no section selected, AdvanceEntry returns false.
            Assert.False(ini.AdvanceEntry());
            ini.SetValue("Generale", "002", "b");
            ini.SetValue("Generale", "001", "a");
            Assert.False(ini.SelectSection("Manca"));
            Assert.True(ini.SelectSection("Generale"));
            var visti = new List<string>();
            while (ini.AdvanceEntry())
                visti.Add(ini.CurrentKey + "=" + ini.CurrentValue);
            // Keys set as 002 then 001 come back in key order, not in insertion order.
            Assert.Equal(new[] { "001=a", "002=b" }, visti);
        }
    }
}
