using System.IO;
using System.Linq;
using System.Text;

namespace lannera.Tests
{
	/// <summary>
	/// Small media files for the jobs that need a source: RIFF WAV and AVI headers, which the
	/// stand-in engine measures. They are written to the temporary folder; the test deletes them.
	/// </summary>
	public static class MediaFiles
	{
		// Little-endian fields: int as 4 bytes, short as 2, string as its ASCII bytes.
		private static byte[] Bytes(params object[] fields)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter w = new BinaryWriter(stream);
			foreach (object field in fields)
			{
				if (field is int)
					w.Write((int)field);
				else if (field is short)
					w.Write((short)field);
				else if (field is string)
					w.Write(Encoding.ASCII.GetBytes((string)field));
				else
					w.Write((byte[])field);
			}
			return stream.ToArray();
		}

		private static byte[] Chunk(string id, params byte[][] body)
		{
			byte[] content = body.SelectMany(part => part).ToArray();
			return Bytes(id, content.Length, content);
		}

		/// <summary>A PCM WAV file of silence at 8000 Hz: 44-byte header and the samples.</summary>
		public static string Wav(double seconds, short channels, short bits)
		{
			short blockAlign = (short)(channels * bits / 8);
			int byteRate = 8000 * blockAlign;
			byte[] data = new byte[(int)(byteRate * seconds)];
			string path = ProgramHarness.TempName(".wav");
			File.WriteAllBytes(path, Chunk("RIFF", Bytes("WAVE"),
				Chunk("fmt ", Bytes((short)1, channels, 8000, byteRate, blockAlign, bits)),
				Chunk("data", data)));
			return path;
		}

		/// <summary>The headers of an uncompressed AVI with one video stream and no audio.</summary>
		public static string Avi(int width, int height, int frames, int framesPerSecond)
		{
			byte[] avih = Bytes(1000000 / framesPerSecond, 0, 0, 0, frames, 0, 1, 0, width, height, 0, 0, 0, 0);
			byte[] strh = Bytes("vids", "DIB ", 0, (short)0, (short)0, 0, 1, framesPerSecond, 0, frames, 0, 0, 0, (short)0, (short)0, (short)width, (short)height);
			byte[] strf = Bytes(40, width, height, (short)1, (short)24, 0, 0, 0, 0, 0, 0);
			string path = ProgramHarness.TempName(".avi");
			File.WriteAllBytes(path, Chunk("RIFF", Bytes("AVI "),
				Chunk("LIST", Bytes("hdrl"), Chunk("avih", avih),
					Chunk("LIST", Bytes("strl"), Chunk("strh", strh), Chunk("strf", strf)))));
			return path;
		}
	}
}
