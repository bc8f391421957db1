/*
 * Builds two text-file addresses on a host read from the WEBINFO_HOST environment variable, with a
 * fixed fallback host, and downloads the first through one shared WebClient.
 */
using System.Net;

namespace FantAsta
{
    public class WebInfo
    {

        private WebClient wb;

        private string path_lista_serie_B = "http://" + (System.Environment.GetEnvironmentVariable("WEBINFO_HOST") ?? "www.listone.example") + "/Codice/Asta.txt";
        private string path_lista_serie_AB = "http://" + (System.Environment.GetEnvironmentVariable("WEBINFO_HOST") ?? "www.listone.example") + "/Asta/Asta.txt";

        public WebInfo()
        {
            wb = new WebClient();
            // A null proxy sends requests directly, bypassing the system proxy.
            wb.Proxy = null;
        }

        public void GetList_13_14()
        {
            wb.DownloadString(path_lista_serie_B);
        }

    }
}
