/*
 * Groups static helpers for turning wire bytes into values. Converter copies between managed byte
 * arrays and marshaled structs through a temporary unmanaged buffer, converts between GB2312 and
 * UTF-8, and cuts GB2312 byte fields into strings at the first NUL. ParseRecv uses BytesToStruct2
 * and GetGBStr on received payloads, and TranslateToGame uses StreamToBytes on serialized
 * messages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using UnityEngine;
using System.Security.Cryptography;
using System.Net.Sockets;
using Winista.Text.HtmlParser;
using Winista.Text.HtmlParser.Filters;
using Winista.Text.HtmlParser.Lex;
using Winista.Text.HtmlParser.Util;

public class PublicTools{
	public class Converter{
		/// <summary>
		/// 结构体转byte数组
		/// </summary>
		/// <param name="structure">要转换的结构体</param>
		/// <returns>转换后的byte数组</returns>
		public static byte[] StructToBytes(object structure)
		{
			int size = Marshal.SizeOf(structure);
			Console.WriteLine(size);
			IntPtr buffer = Marshal.AllocHGlobal(size);
			try
			{
				Marshal.StructureToPtr(structure, buffer, false);
				byte[] bytes = new byte[size];
				Marshal.Copy(buffer, bytes, 0, size);
				return bytes;
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}
		
		/// <summary>
		/// byte数组转结构体
		/// </summary>
		/// <param name="bytes">byte数组</param>
		/// <param name="type">结构体类型</param>
		/// <returns>转换后的结构体</returns>
		public static object BytesToStruct(byte[] bytes, Type type)
		{
			int size = Marshal.SizeOf(type);
			IntPtr buffer = Marshal.AllocHGlobal(size);
			try
			{
				// Copies Marshal.SizeOf(type) bytes from the start of the array. Extra bytes are
				// ignored, and a shorter array makes Marshal.Copy throw.
				Marshal.Copy(bytes, 0, buffer, size);
				return Marshal.PtrToStructure(buffer, type);
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}
		
		/// <summary>
		/// byte数组转结构体
		/// </summary>
		/// <param name="bytes">byte数组</param>
		/// <param name="type">结构体类型</param>
		/// <returns>转换后的结构体</returns>
		public static object BytesToStruct2(byte[] bytes, Type type) {
			int size = Marshal.SizeOf(type);
			// Unlike BytesToStruct, a too-short array returns null here instead of throwing; extra
			// trailing bytes are ignored.
			if (size > bytes.Length) {
				return null;
			}
			IntPtr structPtr = Marshal.AllocHGlobal(size);
			Marshal.Copy(bytes, 0, structPtr, size);
			object obj = Marshal.PtrToStructure(structPtr, type);
			Marshal.FreeHGlobal(structPtr);
			return obj;
		}
		
		/// <summary>
		/// 结构体转byte数组
		/// </summary>
		/// <param name="structure">要转换的结构体</param>
		/// <returns>转换后的byte数组</returns>
		public static byte[] StructToBytes2(object obj){
			int rawsize = Marshal.SizeOf(obj);
			byte[] rawdatas = new byte[rawsize];
			IntPtr buffer = Marshal.AllocHGlobal(rawsize);
			Marshal.StructureToPtr(obj, buffer, false);
			Marshal.Copy(buffer, rawdatas, 0, rawsize);
			Marshal.FreeHGlobal(buffer);
			return rawdatas;
		}

		/// <summary>
		/// Returns the unmanaged buffer itself, so the caller owns it and must release it with
		/// Marshal.FreeHGlobal.
		/// </summary>
		public static IntPtr StructToPtr(object obj){
			int rawsize = Marshal.SizeOf(obj);
			IntPtr buffer = Marshal.AllocHGlobal(rawsize);
			Marshal.StructureToPtr(obj, buffer, false);
			return buffer;
		}

		public static string gb2312_utf8(string text) {           
			Encoding utf8;     
			Encoding gb2312 = Encoding.GetEncoding("gb2312");      
			utf8 = Encoding.GetEncoding("utf-8");      
			byte[] gb = gb2312.GetBytes(text);      
			gb = Encoding.Convert(gb2312, utf8, gb);      
			return utf8.GetString(gb);     
		}

		public static string utf8_gb2312(string text) {  
			Encoding utf8 = Encoding.GetEncoding("utf-8");
			Encoding gb2312 = Encoding.GetEncoding("gb2312");    
			byte[] utf = utf8.GetBytes(text);      
			utf = Encoding.Convert(utf8, gb2312, utf);      
			return gb2312.GetString(utf);        
		}

		/// <summary>
		/// Example: bytes 'a','b',0,'c' decode to "ab". Everything from the first NUL on is dropped
		/// and the rest trimmed, while text with no NUL is returned untrimmed.
		/// </summary>
		public static string GetGBStr(byte[] data){
			string strTmp = Encoding.GetEncoding("GB2312").GetString(data);
			int i = strTmp.IndexOf('\0');
			if (i >= 0){
				strTmp = strTmp.Remove(i, strTmp.Length - i).Trim();
			}
			return strTmp;
		}

		public static byte[] StreamToBytes(Stream stream){
			byte[] bytes = new byte[stream.Length];
			// Reads from the current position, so callers reset Position to 0 first, as Transfer
			// does. A single Read call fills the buffer only when the stream delivers everything
			// at once, which a MemoryStream does.
			stream.Read(bytes, 0, bytes.Length);
			// 设置当前流的位置为流的开始
			stream.Seek(0, SeekOrigin.Begin);
			return bytes;
		}
	}
}
