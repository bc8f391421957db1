using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Threading;

namespace MicroTcpClient
{
    public class SimpleTcpClient
    {
        private Socket m_socket;
        private bool m_stop = false;

        //Ping verso un host: hostname o indirizzo IP e timeout (ms)
        //Restituisce true se l'host risponde al ping
        public static bool Pinga(string HostnameOrIp, int timeout)
        {
            using Ping ping = new Ping();
            PingReply PingStatus = ping.Send(HostnameOrIp, timeout);
            // Any status other than Success, including a timeout, yields false.
            return PingStatus.Status == IPStatus.Success;
        }

        //Invia un comando TCP senza attendere risposta
//Comando da inviare
//Indirizzo IP del server
//Porta del server
//Restituisce true se il comando e` stato inviato
        public static bool SendTcpCommand(string CMD, string IP, int PORT)
        {
            bool returnValue = false;
            // The loop body runs at most once, as every path breaks; an empty IP skips it and
            // returns false without trying to connect.
            while (IP != "")
            {
                ASCIIEncoding asen = new ASCIIEncoding();
                byte[] ba;
                TcpClient tcc;
                NetworkStream stream;
                try
                {
                    tcc = new TcpClient(IP, PORT);
                    stream = tcc.GetStream();
                }
                catch
                {
                    // A failed connect reports false instead of throwing; errors while writing close
                    // the connection and propagate.
                    break;
                }
                ba = asen.GetBytes(CMD);
                try
                {
                    stream.Write(ba, 0, ba.Length);
                    stream.Flush();
                }
                catch
                {
                    tcc.Close();
                    throw;
                }
                // The short pause gives the command time to leave before the connection is closed.
                System.Threading.Thread.Sleep(100);
                tcc.Close();
                stream.Close();
                stream.Dispose();
                stream = null;
                returnValue = true;
                break;
            }
            return returnValue;
        }

        //Indica se il client è connesso col server remoto
        public bool IsConnected
        {
            get
            {
                if (m_socket != null)
                    return SocketConnected(m_socket);
                else
                    return false;
            }
        }

        //Setter del flag StopReceive
        public bool StopReceive
        {
            set
            {
                m_stop = value;
            }
        }

        //Connette ad un host remoto (hostname o indirizzo IP), porta TCP e chiude il collegamento in caso di mancata risposta dopo un timeout indicato
        //Se il collegamento ha avuto successo, il socket è pronto per l'invio dei dati
        public void Connect(string iphost, int port, int timeout)
        {
            //inizializza il socket
            while (m_socket != null)
            {
                Disconnect();
            }

            m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream,
                                     ProtocolType.Tcp);

            //Tramite una connessione asincrona e con un timeout specificato dal metodo chiamante
            //verifica la creazione della connessione
            var result = m_socket.BeginConnect(iphost, port, null, null);
            // The wait handle only signals that the attempt finished; EndConnect is not called, so
            // a refused connection does not throw here and shows up later as a not-connected
            // socket.
            var success = result.AsyncWaitHandle.WaitOne(timeout, true);

            if (!success)
            {
                // On timeout the socket is closed but m_socket keeps the closed instance;
                // IsConnected then reports false and the next Connect replaces it.
                m_socket.Close();
                throw new Exception(SimpleTcpClientException.Timeout.ToString());
            }            
        }

        //Connette ad un host remoto (solo indirizzo IP) e porta
        //Se il collegamento ha avuto successo, il socket è pronto per l'invio dei dati
        public void ConnectRaw(string iphost, int port, int timeout)
        {
            //inizializza il socket
            while (m_socket != null)
            {
                Disconnect();
            }
            m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw,
                                     ProtocolType.IP);
            // This connect is blocking and ignores the timeout argument; IPAddress.Parse throws on
            // a hostname, so only a literal address is accepted.
            m_socket.Connect(new IPEndPoint(IPAddress.Parse(iphost), port));
        }

        //Connette ad un host remoto (hostname o indirizzo IP), porta UDP e chiude il collegamento in caso di mancata risposta dopo un timeout indicato
        //Se il collegamento ha avuto successo, il socket è pronto per l'invio dei dati
        public void ConnectUDP(string iphost, int port, int timeout)
        {
            //inizializza il socket
            while (m_socket != null)
            {
                Disconnect();
            }

            m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram,
                                     ProtocolType.Udp);            
            //Elabora la connessione come se fosse tcp e solleva una eccezione se il server non risponde           
            var result = m_socket.BeginConnect(iphost, port, null, null);
            var success = result.AsyncWaitHandle.WaitOne(timeout, true);

            if (!success)
            {
                m_socket.Close();
                throw new Exception(SimpleTcpClientException.Timeout.ToString());
            }
        }

        //Chiude la connessione con il server remoto
        public void Disconnect()
        {
            //Chiude la connessione
            while (m_socket != null)
            {
                m_socket.Close();
                break;
            }
            m_socket = null;
        }

       //Invia dati al server remoto  e solleva una eccezione in caso di mancata risposta dopo un timeout specificato 
        public void SendBytes(byte[] TxBuffer, int timeout)
        {
            if (m_socket == null)
            {
                throw new Exception(SimpleTcpClientException.NonInializedNull.ToString());
            }

            if (!SocketConnected(m_socket))
            {
                throw new Exception(SimpleTcpClientException.NonConnected.ToString());
            }

            //Dopo timeout se il server non riceve o risponde genera eccezione
            DateTime end = DateTime.Now;
            int bytesSent = 0;
            int TxLunghezza = TxBuffer.Length;

            do
            {
                // The deadline is checked before each send attempt, so a send already in progress
                // is not cut short; the timeout only stops further retries.
                if (DateTime.Now > end.AddMilliseconds(timeout))
                {
                    throw new Exception(SimpleTcpClientException.SendTimeout.ToString());
                }
                try
                {
                    //Invia dati al server remoto (3 args)
                    bytesSent += m_socket.Send(TxBuffer, bytesSent, TxLunghezza - bytesSent, SocketFlags.None);
                }
                catch (SocketException ex)
                {
                    // These error codes are treated as transient: the send pauses one second and
                    // retries from the current offset, so partial progress is kept.
                    if (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.HostUnreachable || ex.SocketErrorCode == SocketError.AddressNotAvailable)
                    {
                        //Le seguenti circostanze richiedono una continuazione
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                        throw ex;
                }
            } while (bytesSent < TxLunghezza); //ciclo invio (send)
        }

        //Invia dati al server remoto dopo aver fatto pulizia preventiva dello stream di input e solleva una eccezione in caso di mancata risposta dopo un timeout specificato   
        //Restituisce true se la pulizia dello stream di input ha superato il timeout
        public bool ClearAndSendBytes(byte[] TxBuffer, int timeout)
        {
            int bytesSent = 0, TxLunghezza = 0;
            bool ret = false;

            if (m_socket == null)
            {
                throw new Exception(SimpleTcpClientException.NonInializedNull.ToString());
            }

            if (!SocketConnected(m_socket))
            {
                throw new Exception(SimpleTcpClientException.NonConnected.ToString());
            }

            //Dopo timeout se il server non riceve o risponde genera eccezione
            DateTime start = DateTime.Now;

            // Discarding stale input before sending keeps old replies from being read as the
            // answer to this command. Read errors here are swallowed, and the drain gives up once
            // the timeout passes, reporting that through the return value.
            while (m_socket.Available > 0)
            {
                Byte[] DaScartare = null;
                try
                {
                    DaScartare = new byte[m_socket.Available];
                    m_socket.Receive(DaScartare);
                }
                catch
                {
                    //Gli errori di lettura durante la pulizia vengono ignorati
                }

                if (DateTime.Now > start.AddMilliseconds(timeout))
                {
                    ret = true;
                    break;
                }
            }

            //Dopo timeout se il server non riceve o risponde genera eccezione
            start = DateTime.Now;

            TxLunghezza = TxBuffer.Length;

            do
            {
                if (DateTime.Now > start.AddMilliseconds(timeout))
                {
                    throw new Exception(SimpleTcpClientException.SendTimeout.ToString());
                }
                try{

                    //Invia dati al server remoto (3 args)
                    bytesSent += m_socket.Send(TxBuffer, bytesSent, TxLunghezza - bytesSent, SocketFlags.None);

                } catch(SocketException ex){
                    if (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.HostUnreachable || ex.SocketErrorCode == SocketError.AddressNotAvailable) {
                        //Le seguenti circostanze richiedono una continuazione
                        System.Threading.Thread.Sleep(1000);
                    } else throw ex;
                }
            } while (bytesSent < TxLunghezza); //ciclo invio (send)

            return ret;
        }

        //Elabora la ricezione di un array di byte e solleva un'eccezione in caso di mancata risposta dopo un timeout specificato 
        public byte[] ReceiveBytes(int timeout)
        {
            if (m_socket == null)
            {
                throw new Exception(SimpleTcpClientException.NonInializedNull.ToString());
            }
            List<byte> totalBytesReceived = new List<byte>();

            if (!SocketConnected(m_socket))
            {
                throw new Exception(SimpleTcpClientException.NonConnected.ToString());
            }

            //Metti a false il flag prima di tutto
            m_stop = false;

            int bytesReceived = 0;
            int totalByte = 0;
            Byte[] temp = null;
            //Dopo timeout se il server non riceve o risponde genera eccezione
            DateTime start = DateTime.Now;
            bool inAttesa = true;

            //Con un timeout zero o negativo l'attesa dei dati non ha limite, salvo l'arresto richiesto tramite StopReceive
            while (inAttesa && SocketConnected(m_socket))
            {
                // A timeout of zero or less disables the deadline, but a pending StopReceive makes
                // the check apply anyway; with a non-positive timeout the deadline is already
                // past, so a stop request ends the wait on the next pass and returns what has been
                // collected.
                if ((timeout > 0 || m_stop) && DateTime.Now > start.AddMilliseconds(timeout))
                {
                    if (m_stop)
                        break;
                    throw new Exception(SimpleTcpClientException.ReceiveTimeout.ToString());
                }

                while (m_socket.Available > 0)
                {
                    try
                    {
                        // Available is read once and exactly that many bytes are pulled with
                        // repeated Receive calls, since one Receive may return fewer than
                        // requested.
                        bytesReceived = m_socket.Available;
                        totalByte = 0;
                        temp = new byte[bytesReceived];

                        do
                        {
                            //ReceiveBytes Metodo 1 (3 args)
                            totalByte += m_socket.Receive(temp, totalByte, bytesReceived - totalByte, SocketFlags.None);
                        } while (totalByte < bytesReceived);

                        totalBytesReceived.AddRange(temp);
                        System.Threading.Thread.Sleep(2);
                        // One batch of available bytes ends the wait: the outer loop exits once
                        // Available drops to zero after the first read, so a reply split across
                        // packets arriving later than this may be returned only in part.
                        inAttesa = false;

                        if ((timeout > 0 || m_stop) && DateTime.Now > start.AddMilliseconds(timeout))
                        {
                            if (m_stop)
                                return totalBytesReceived.ToArray();
                            throw new Exception(SimpleTcpClientException.ReceiveTimeout.ToString());
                        }
                    }
                    catch (SocketException ex)
                    {
                        if (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.HostUnreachable || ex.SocketErrorCode == SocketError.AddressNotAvailable)
                        {
                            //Le seguenti circostanze richiedono una continuazione
                            System.Threading.Thread.Sleep(1000);
                        }
                        else
                            throw ex;
                    }
                }
            }

            return totalBytesReceived.ToArray();
        }

        //Elabora la ricezione di un array di byte (applica la tecnica del rilassamento aggiuntivo in millisecondi per uno stream di pacchetti in arrivo)
        //e solleva un'eccezione in caso di mancata risposta dopo un timeout specificato 
        public byte[] ReceiveBytes(int timeout, int intervalPackFollow)
        {
            if (m_socket == null)
            {
                throw new Exception(SimpleTcpClientException.NonInializedNull.ToString());
            }
            List<byte> totalBytesReceived = new List<byte>();
            if (!SocketConnected(m_socket))
            {
                throw new Exception(SimpleTcpClientException.NonConnected.ToString());
            }

            //Metti a false il flag prima di tutto
            m_stop = false;

            bool halt = false;
            bool bytesReceived = false;
            //Dopo timeout se il server non riceve o risponde genera eccezione
            DateTime start = DateTime.Now;
            int totalByte = 0;
            int bytesReceivedCantity = 0;
            byte[] temp;
            DateTime end = DateTime.Now;

            while (!halt && SocketConnected(m_socket))
            {
                // Each pass sleeps about one second before reading, so the real wait can overrun
                // the timeout by up to that much, and the quiet interval after the last packet is
                // measured in steps of roughly this size.
                System.Threading.Thread.Sleep(1024);

                if ((timeout > 0 || m_stop) && DateTime.Now > start.AddMilliseconds(timeout))
                {
                    if (m_stop)
                        break;
                    throw new Exception(SimpleTcpClientException.ReceiveTimeout.ToString());
                }

                while (m_socket.Available > 0)
                {
                    try
                    {
                        //Istante dell'ultima ricezione
                        end = DateTime.Now;
                        bytesReceivedCantity = m_socket.Available;
                        totalByte = 0;
                        temp = new byte[bytesReceivedCantity];

                        do
                        {
                            //ReceiveBytes Method 2 (3 args)
                            totalByte += m_socket.Receive(temp, totalByte, bytesReceivedCantity - totalByte, SocketFlags.None);
                        } while (totalByte < bytesReceivedCantity);

                        totalBytesReceived.AddRange(temp);
                        //Segnala che ha ricevuto qualcosa
                        bytesReceived = true;
                        System.Threading.Thread.Sleep(2);

                        if ((timeout > 0 || m_stop) && DateTime.Now > start.AddMilliseconds(timeout))
                        {
                            // This break leaves only the inner read loop; the outer loop then sees
                            // the same expired deadline with m_stop set and breaks too, returning
                            // the bytes gathered so far.
                            if (m_stop)
                                break;
                            throw new Exception(SimpleTcpClientException.ReceiveTimeout.ToString());
                        }
                    }
                    catch (SocketException ex)
                    {
                        if (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.HostUnreachable || ex.SocketErrorCode == SocketError.AddressNotAvailable)
                        {
                            //Le seguenti circostanze richiedono una continuazione
                            System.Threading.Thread.Sleep(1000);
                        }
                        else
                            throw ex;
                    }
                }

                //Se ha ricevuto qualcosa e non arrivano altri pacchetti entro l'intervallo indicato, ferma il ciclo di ascolto della socket
                if (bytesReceived && DateTime.Now > end.AddMilliseconds(intervalPackFollow))
                    halt = true;
            }

            return totalBytesReceived.ToArray();
        }

        //Invia e riceve un array di bytes e attende la risposta con timeout (ms) di 5000 per invio e ricezione
//Dati da inviare
//Restituisce un array vuoto oppure i dati ricevuti
public byte[] SendReceiveBytes(byte[] TxBuffer)
        {
            // Both steps use a fixed 5000 ms timeout; a send failure throws before any receive is
            // attempted.
            this.SendBytes(TxBuffer, 5000);
            return this.ReceiveBytes(5000);

        }

        //Invia e riceve un array di bytes e attende la risposta
//Dati da inviare
//Timeout (ms) dell'invio dei dati
//Timeout (ms) della ricezione dei dati
//Restituisce un array vuoto oppure i dati ricevuti
public byte[] SendReceiveBytes(byte[] TxBuffer, int timeoutSend, int timeoutRec)
        {
            this.SendBytes(TxBuffer, timeoutSend);
            return this.ReceiveBytes(timeoutRec);
        }

        //Invia e riceve un array di bytes e attende la risposta con indicazione dell'intervallo (ms) aggiuntivo di rilassamento
        //in caso di invio/ricezione uno per volta, prima di concludere l'azione
//Dati da inviare
//Timeout (ms) dell'invio dei dati
//Timeout (ms) della ricezione dei dati
//Intervallo massimo (ms) di attesa di ulteriori pacchetti
//Restituisce un array vuoto oppure i dati ricevuti
public byte[] SendReceiveBytes(byte[] TxBuffer, int timeoutSend, int timeoutRec, int intervalPackFollow)
        {

            this.SendBytes(TxBuffer, timeoutSend);
            return this.ReceiveBytes(timeoutRec, intervalPackFollow);
        }

        //Invia e riceve un array di bytes e attende la risposta dopo aver svuotato lo stream di input
//Dati da inviare
//Timeout (ms) dell'invio dei dati
//Timeout (ms) della ricezione dei dati
//Restituisce un array vuoto oppure i dati ricevuti
public byte[] ClearSendReceiveBytes(byte[] TxBuffer, int timeoutSend, int timeoutRec)
        {

            // The drain result is discarded, so a drain that hit its timeout is not reported to
            // the caller.
            this.ClearAndSendBytes(TxBuffer, timeoutSend);
            return this.ReceiveBytes(timeoutRec);
        }

        //Metodo statico che verifica lo stato attuale della socket restituendo true se è connessa al server remoto, false instead
        public static bool SocketConnected(Socket s)
        {
            bool ret = false;

            try
            {
                // Poll with SelectRead is true when data is waiting or when the peer has closed; a
                // zero Available tells the two apart, so readable with no data means the remote
                // side has gone. The 90 is in microseconds.
                bool part = s.Poll(90, SelectMode.SelectRead);
                bool nessunDato = (s.Available == 0);
                bool disconnesso = (s.Connected == false);

                //Socket leggibile senza dati disponibili oppure non connessa: il server è disconnesso
                if ((part && nessunDato) || disconnesso)
                    ret = false;
                else
                    ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        //Metodo statico che verifica lo stato attuale della socket restituendo true se è connessa al server remoto, false instead e un messaggio circostanziato
        public static bool SocketConnected(Socket s, ref string reason)
        {
            bool ret = false;

            try
            {
                reason = "";
                bool part = s.Poll(90, SelectMode.SelectRead);
                bool nessunDato = (s.Available == 0);
                bool disconnesso = (s.Connected == false);

                if (!(part && nessunDato) && !disconnesso)
                {
                    ret = true;
                }
                else
                {
                    // When both conditions hold, the disconnected message overwrites the earlier
                    // one.
                    if (part && nessunDato)
                        reason = ResourceStrings.GetString(85719);
                    if (disconnesso)
                        reason = ResourceStrings.GetString(85711);
                    ret = false;
                }
            }
            catch
            {
                // On an exception reason keeps whatever was set before the failure, usually the
                // empty string.
                return false;
            }
            return ret;
        }

    }
}
