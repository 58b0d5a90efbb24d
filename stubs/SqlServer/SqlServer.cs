// Stand-in for SQL Server, which can't be had on these machines. It loads a T-SQL script into an
// in-memory SQLite database and answers SqlClient over TDS on 127.0.0.1: each SQL batch goes to
// SQLite, its rows come back as NVARCHAR columns and its errors as TDS ERROR tokens.
// Start: mono SqlServer.exe PORT SCRIPT
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
	internal class Program
	{
		const string Nombre = "SqlServer";
		static SqliteConnection _db;

		static void Main(string[] args)
		{
			_db = new SqliteConnection("Data Source=:memory:");
			_db.Open();
			using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(args[1]), _db))
				cmd.ExecuteNonQuery();
			TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
			listener.Start();
			Console.WriteLine("Listening on {0}", listener.LocalEndpoint);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() => Atender(client)) { IsBackground = true }.Start();
			}
		}

		static void Atender(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				byte tipo;
				byte[] mensaje;
				while ((mensaje = LeerMensaje(stream, out tipo)) != null)
				{
					// Only prelogin, login and SQL batch messages are answered; RPC requests,
					// which SqlClient sends for commands with parameters, and transaction manager
					// requests get no reply, where SQL Server answers them.
					if (tipo == 0x12) Enviar(stream, PreLogin());
					else if (tipo == 0x10) Enviar(stream, LoginAck());
					else if (tipo == 0x01) Enviar(stream, Batch(mensaje));
				}
			}
		}

		/// <summary>
		/// Joins the packets of one message; null once the client has gone.
		/// </summary>
		static byte[] LeerMensaje(Stream stream, out byte tipo)
		{
			MemoryStream mensaje = new MemoryStream();
			byte[] cabecera = new byte[8];
			tipo = 0;
			do
			{
				if (!Leer(stream, cabecera)) return null;
				tipo = cabecera[0];
				byte[] cuerpo = new byte[((cabecera[2] << 8) | cabecera[3]) - 8];
				if (!Leer(stream, cuerpo)) return null;
				mensaje.Write(cuerpo, 0, cuerpo.Length);
			} while ((cabecera[1] & 0x01) == 0);
			return mensaje.ToArray();
		}

		static bool Leer(Stream stream, byte[] buffer)
		{
			for (int leidos = 0, n; leidos < buffer.Length; leidos += n)
				if ((n = stream.Read(buffer, leidos, buffer.Length - leidos)) == 0) return false;
			return true;
		}

		/// <summary>
		/// Sends a reply message in packets of at most 4096 bytes, the last one marked as its end.
		/// </summary>
		static void Enviar(Stream stream, byte[] mensaje)
		{
			const int maximo = 4096 - 8;
			byte id = 1;
			int enviados = 0;
			do
			{
				int n = Math.Min(maximo, mensaje.Length - enviados);
				bool ultimo = enviados + n == mensaje.Length;
				byte[] paquete = new byte[n + 8];
				paquete[0] = 0x04;
				paquete[1] = (byte)(ultimo ? 0x01 : 0x00);
				paquete[2] = (byte)(paquete.Length >> 8);
				paquete[3] = (byte)paquete.Length;
				paquete[6] = id++;
				Array.Copy(mensaje, enviados, paquete, 8, n);
				stream.Write(paquete, 0, paquete.Length);
				enviados += n;
			} while (enviados < mensaje.Length);
		}

		/// <summary>
		/// VERSION, ENCRYPTION (not supported, so no TLS follows), INSTOPT, THREADID and MARS.
		/// </summary>
		static byte[] PreLogin()
		{
			byte[][] opciones = { new byte[] { 9, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
			MemoryStream salida = new MemoryStream();
			int offset = opciones.Length * 5 + 1;
			for (int token = 0; token < opciones.Length; token++)
			{
				salida.Write(new byte[] { (byte)token, (byte)(offset >> 8), (byte)offset, 0, (byte)opciones[token].Length }, 0, 5);
				offset += opciones[token].Length;
			}
			salida.WriteByte(0xFF);
			foreach (byte[] opcion in opciones) salida.Write(opcion, 0, opcion.Length);
			return salida.ToArray();
		}

		/// <summary>
		/// Every login is acknowledged whatever its user, password or database, where SQL Server
		/// checks them first.
		/// </summary>
		static byte[] LoginAck()
		{
			BinaryWriter w = new BinaryWriter(new MemoryStream());
			w.Write((byte)0xAD);
			w.Write((ushort)(1 + 4 + 1 + Nombre.Length * 2 + 4));
			w.Write((byte)0x01);
			w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
			EscribirNombre(w, Nombre);
			w.Write(new byte[] { 1, 0, 0, 0 });
			Done(w, 0x00, 0);
			return ((MemoryStream)w.BaseStream).ToArray();
		}

		/// <summary>
		/// Runs the batch's SQL text, which follows ALL_HEADERS, against the SQLite database.
		/// </summary>
		static byte[] Batch(byte[] mensaje)
		{
			int cabeceras = BitConverter.ToInt32(mensaje, 0);
			string sql = Encoding.Unicode.GetString(mensaje, cabeceras, mensaje.Length - cabeceras);
			BinaryWriter w = new BinaryWriter(new MemoryStream());
			try
			{
				lock (_db)
				using (SqliteCommand cmd = new SqliteCommand(sql, _db))
				using (SqliteDataReader reader = cmd.ExecuteReader())
				{
					long filas = 0;
					if (reader.FieldCount > 0)
					{
						w.Write((byte)0x81);
						w.Write((ushort)reader.FieldCount);
						for (int i = 0; i < reader.FieldCount; i++)
						{
							w.Write(0);
							w.Write((ushort)0x0001);
							w.Write((byte)0xE7);
							w.Write((ushort)8000);
							w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
							EscribirNombre(w, reader.GetName(i));
						}
						for (; reader.Read(); filas++)
						{
							w.Write((byte)0xD1);
							for (int i = 0; i < reader.FieldCount; i++)
							{
								if (reader.IsDBNull(i)) { w.Write((ushort)0xFFFF); continue; }
								byte[] valor = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture));
								w.Write((ushort)valor.Length);
								w.Write(valor);
							}
						}
					}
					else filas = Math.Max(reader.RecordsAffected, 0);
					Done(w, 0x10, filas);
				}
			}
			catch (SqliteException e)
			{
				w = new BinaryWriter(new MemoryStream());
				byte[] texto = Encoding.Unicode.GetBytes(e.Message);
				w.Write((byte)0xAA);
				w.Write((ushort)(4 + 1 + 1 + 2 + texto.Length + 1 + Nombre.Length * 2 + 1 + 4));
				// Each SQLite failure becomes error 50000, state 1, class 16 with SQLite's
				// message, rather than the number and text SQL Server would report.
				w.Write(50000);
				w.Write((byte)1);
				w.Write((byte)16);
				w.Write((ushort)(texto.Length / 2));
				w.Write(texto);
				EscribirNombre(w, Nombre);
				w.Write((byte)0);
				w.Write(1);
				Done(w, 0x02, 0);
			}
			return ((MemoryStream)w.BaseStream).ToArray();
		}

		static void EscribirNombre(BinaryWriter w, string nombre)
		{
			w.Write((byte)nombre.Length);
			w.Write(Encoding.Unicode.GetBytes(nombre));
		}

		static void Done(BinaryWriter w, ushort estado, long filas)
		{
			w.Write((byte)0xFD);
			w.Write(estado);
			w.Write((ushort)0);
			w.Write(filas);
		}
	}
}
