/*
 * Fakes enough of SMTP for the tests. A background thread accepts loopback connections one at a
 * time, and Atender answers each command. It records the RCPT addresses and the DATA body as one
 * Email per message in Recebidos. Dispose stops the listener, which makes AcceptTcpClient throw
 * SocketException and ends the thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>A small SMTP listener on the port of the tests' App.config; it keeps what it receives.</summary>
public sealed class ServidorDeEmail : IDisposable
{
    public sealed class Email
    {
        public List<string> Destinatarios = new List<string>();
        public string Conteudo;
    }

    /// <summary>
    /// The port must match the SMTP port the program under test is configured to use.
    /// </summary>
    private readonly TcpListener ouvinte = new TcpListener(IPAddress.Loopback, 25251);
    public readonly List<Email> Recebidos = new List<Email>();

    public ServidorDeEmail()
    {
        ouvinte.Start();
        // A background thread, so a blocked accept never keeps the test process alive.
        new Thread(() =>
        {
            try
            {
                while (true)
                    Atender(ouvinte.AcceptTcpClient());
            }
            catch (SocketException) { }
        }) { IsBackground = true }.Start();
    }

    private void Atender(TcpClient cliente)
    {
        using (cliente)
        {
            var leitor = new StreamReader(cliente.GetStream(), Encoding.ASCII);
            var escritor = new StreamWriter(cliente.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            escritor.WriteLine("220 teste");
            var email = new Email();
            string linha;
            while ((linha = leitor.ReadLine()) != null)
            {
                // Commands are matched case-insensitively by their first word, and any command not
                // matched here still gets 250.
                string verbo = linha.Split(' ')[0].ToUpperInvariant();
                if (verbo == "RCPT")
                    email.Destinatarios.Add(linha.Substring(linha.IndexOf('<') + 1).TrimEnd('>'));
                if (verbo == "DATA")
                {
                    escritor.WriteLine("354 fim com .");
                    var conteudo = new StringBuilder();
                    while ((linha = leitor.ReadLine()) != ".")
                        conteudo.AppendLine(linha);
                    email.Conteudo = conteudo.ToString();
                    lock (Recebidos)
                        Recebidos.Add(email);
                    // A fresh Email per message keeps several messages on one connection apart.
                    email = new Email();
                }
                if (verbo == "QUIT")
                {
                    escritor.WriteLine("221 fim");
                    return;
                }
                // This reply also goes out after the DATA body, as the end-of-data
                // acknowledgement.
                escritor.WriteLine("250 ok");
            }
        }
    }

    public void Dispose() => ouvinte.Stop();
}
