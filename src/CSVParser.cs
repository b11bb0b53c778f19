/*
 * Converts IP addresses to and from a 64-bit number and loads a character-separated text file into
 * a DataTable. IpToUint64 packs the address bytes into a ulong, and UInt64ToIp renders a ulong as
 * eight colon-separated two-digit hex bytes, most significant first. The two static helpers share
 * no state. GetDataTable is an instance method that reads the first line as column names and every
 * later line as one row.
 */
using System;
using System.Text;
using System.Net;
using System.Data;
using System.IO;

namespace NetzwerkVerfügbarkeit
{
	class CSVParser
	{
		/// <summary>
		/// Holds no state; an instance exists only to call GetDataTable.
		/// </summary>
		public CSVParser()
		{
		}

		public static ulong	IpToUint64(IPAddress addr)
		{
			byte [] bytes = addr.GetAddressBytes();
			ulong nAddr = 0;
		
			switch(bytes.Length)
			{
				case 4:
					nAddr = ((ulong)bytes[3] << 24) + ((ulong)bytes[2] << 16) + ((ulong)bytes[1] << 8) + bytes[0];
					break;
				case 16:
					// Only the odd-indexed bytes 1, 3, ..., 15 (the low byte of each 16-bit group) are
					// used, in order, as the eight bytes that UInt64ToIp shows.
					nAddr = ((ulong)bytes[1] << 56) + ((ulong)bytes[3] << 48) + ((ulong)bytes[5] << 40) + ((ulong)bytes[7] << 32) +
						((ulong)bytes[9] << 24) + ((ulong)bytes[11] << 16) + ((ulong)bytes[13] << 8) + bytes[15];
					break;
				default:
					// Any byte count other than 4 or 16 ends here with an exception, so no partial
					// value is returned.
					throw new InvalidDataException("Unknown or invalid IP format");
			}
			return nAddr;
		}

		/// <summary>
		/// Writes each of the eight bytes of id, from highest to lowest, as two uppercase hex
		/// digits joined by colons, so 0x0A01A8C0 gives 00:00:00:00:0A:01:A8:C0.
		/// </summary>
		public static string UInt64ToIp(ulong id)
		{

			// Index n holds the two-character uppercase hex form of n, so any byte value from 0 to
			// 255 picks its text directly.
			string[] byteValues = new string[] {"00",
											 "01",
											 "02",
											 "03",
											 "04",
											 "05",
											 "06",
											 "07",
											 "08",
											 "09",
											 "0A",
											 "0B",
											 "0C",
											 "0D",
											 "0E",
											 "0F",

											 "10",
											 "11",
											 "12",
											 "13",
											 "14",
											 "15",
											 "16",
											 "17",
											 "18",
											 "19",
											 "1A",
											 "1B",
											 "1C",
											 "1D",
											 "1E",
											 "1F",

											 "20",
											 "21",
											 "22",
											 "23",
											 "24",
											 "25",
											 "26",
											 "27",
											 "28",
											 "29",
											 "2A",
											 "2B",
											 "2C",
											 "2D",
											 "2E",
											 "2F",

											 "30",
											 "31",
											 "32",
											 "33",
											 "34",
											 "35",
											 "36",
											 "37",
											 "38",
											 "39",
											 "3A",
											 "3B",
											 "3C",
											 "3D",
											 "3E",
											 "3F",

											 "40",
											 "41",
											 "42",
											 "43",
											 "44",
											 "45",
											 "46",
											 "47",
											 "48",
											 "49",
											 "4A",
											 "4B",
											 "4C",
											 "4D",
											 "4E",
											 "4F",

											 "50",
											 "51",
											 "52",
											 "53",
											 "54",
											 "55",
											 "56",
											 "57",
											 "58",
											 "59",
											 "5A",
											 "5B",
											 "5C",
											 "5D",
											 "5E",
											 "5F",

											 "60",
											 "61",
											 "62",
											 "63",
											 "64",
											 "65",
											 "66",
											 "67",
											 "68",
											 "69",
											 "6A",
											 "6B",
											 "6C",
											 "6D",
											 "6E",
											 "6F",

											 "70",
											 "71",
											 "72",
											 "73",
											 "74",
											 "75",
											 "76",
											 "77",
											 "78",
											 "79",
											 "7A",
											 "7B",
											 "7C",
											 "7D",
											 "7E",
											 "7F",

											 "80",
											 "81",
											 "82",
											 "83",
											 "84",
											 "85",
											 "86",
											 "87",
											 "88",
											 "89",
											 "8A",
											 "8B",
											 "8C",
											 "8D",
											 "8E",
											 "8F",

											 "90",
											 "91",
											 "92",
											 "93",
											 "94",
											 "95",
											 "96",
											 "97",
											 "98",
											 "99",
											 "9A",
											 "9B",
											 "9C",
											 "9D",
											 "9E",
											 "9F",

											 "A0",
											 "A1",
											 "A2",
											 "A3",
											 "A4",
											 "A5",
											 "A6",
											 "A7",
											 "A8",
											 "A9",
											 "AA",
											 "AB",
											 "AC",
											 "AD",
											 "AE",
											 "AF",

											 "B0",
											 "B1",
											 "B2",
											 "B3",
											 "B4",
											 "B5",
											 "B6",
											 "B7",
											 "B8",
											 "B9",
											 "BA",
											 "BB",
											 "BC",
											 "BD",
											 "BE",
											 "BF",

											 "C0",
											 "C1",
											 "C2",
											 "C3",
											 "C4",
											 "C5",
											 "C6",
											 "C7",
											 "C8",
											 "C9",
											 "CA",
											 "CB",
											 "CC",
											 "CD",
											 "CE",
											 "CF",

											 "D0",
											 "D1",
											 "D2",
											 "D3",
											 "D4",
											 "D5",
											 "D6",
											 "D7",
											 "D8",
											 "D9",
											 "DA",
											 "DB",
											 "DC",
											 "DD",
											 "DE",
											 "DF",

											 "E0",
											 "E1",
											 "E2",
											 "E3",
											 "E4",
											 "E5",
											 "E6",
											 "E7",
											 "E8",
											 "E9",
											 "EA",
											 "EB",
											 "EC",
											 "ED",
											 "EE",
											 "EF",

											 "F0",
											 "F1",
											 "F2",
											 "F3",
											 "F4",
											 "F5",
											 "F6",
											 "F7",
											 "F8",
											 "F9",
											 "FA",
											 "FB",
											 "FC",
											 "FD",
											 "FE",
											 "FF"};
		

            // Each mask keeps one byte and the shift moves it to the bottom, so the value is at
            // most 255 and Convert.ToByte cannot overflow.
            return byteValues[Convert.ToByte((id & (ulong)0xFF00000000000000) >> 56)] + ":" +
									byteValues[Convert.ToByte((id & (ulong)0x00FF000000000000) >> 48)] + ":" +
									byteValues[Convert.ToByte((id & (ulong)0x0000FF0000000000) >> 40)] + ":" +
									byteValues[Convert.ToByte((id & (ulong)0x000000FF00000000) >> 32)] + ":" +
									byteValues[Convert.ToByte((id & (ulong)0x00000000FF000000) >> 24)] + ":" +
									byteValues[Convert.ToByte((id & (ulong)0x0000000000FF0000) >> 16)] + ":" +
									byteValues[Convert.ToByte((id & (ulong)0x000000000000FF00) >> 8)] + ":" +
									byteValues[Convert.ToByte(id & (ulong)0x00000000000000FF)];
		}
	
		/// <summary>
		/// Builds a table whose columns come from the first line and whose rows come from the
		/// remaining lines, all as strings. Fields are split at every seperator character with no
		/// quote handling, so a quoted field that contains the separator is split as well. An empty
		/// file returns a table with no columns.
		/// </summary>
		public DataTable GetDataTable(string path, char seperator)
		{
			DataTable dt = new DataTable();
			// Opened read-only; the stream is closed when the StreamReader that wraps it is
			// disposed, including on the early return for an empty file.
			FileStream fstream = new FileStream(path, FileMode.Open, FileAccess.Read);
			
			using(StreamReader sr = new StreamReader(fstream, System.Text.Encoding.Default))
			{
				// first read in the column names
				string [] strData;
				string line;
				line = sr.ReadLine();
				if (line == null)
					return dt;
			
				// Header names are trimmed, data fields are not. DataTable rejects a repeated
				// column name with an exception.
				strData = line.Split(seperator);
				for(int i = 0; i < strData.Length; i ++)
					dt.Columns.Add(strData[i].Trim());
			
				// Peek returns -1 once no characters remain, so a final line break adds no empty
				// row, but a blank line inside the file adds a row whose first field is empty.
				while(sr.Peek() > -1)
				{
					line = sr.ReadLine();
					strData = line.Split(seperator);

					// A line with fewer fields than columns leaves the remaining cells as DBNull;
					// a line with more fields makes Rows.Add throw.
					dt.Rows.Add((object[])strData);
				}
			}
			return dt;
		}
	}
}
