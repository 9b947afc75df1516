using System;
using System.IO;
using System.Net.Sockets;



namespace Client {
    class Program {
        static void Main(string[] args)
        {
            // The outer loop restarts after any exception, so a failed connection or read is
            // reported and the tool keeps reading lines.
            while (true)
            {
                
                try
                {          
                    while (true)
                    {

                        // A new connection is opened for each line, before the user types it, and
                        // is closed after the reply or a failure. The tool ends at the end of input.
                        using TcpClient client = new TcpClient("127.0.0.1",5565);

                        string ReadConsole = Console.ReadLine();
                        if (ReadConsole == null) return;

                        byte[] data;

                        data = System.Text.Encoding.ASCII.GetBytes(ReadConsole);

                        NetworkStream stream = client.GetStream();

                        // No line terminator is sent; ASCII turns non-ASCII characters into '?'.
                        stream.Write(data, 0, data.Length);

                        Console.WriteLine("Sending messeage");
                        StreamReader sr = new StreamReader(stream);
                        // Blocks until the server sends a line end or closes the connection.
                        string clientdata = sr.ReadLine();

                        Console.WriteLine(clientdata);

                        stream.Close();

                        client.Close();
                    }
                }
                catch (Exception E)
                {
                    Console.WriteLine("Failed to connect: " + E.Message);
                }
            }
        }
    }
}
