using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Security;

namespace lannera {
	internal class Persistent {
		static string Prefix = @"Software\Zenrobex\Producer\13.0\Preferences\";

		private static List<string> SplitKey(string keyPath) {
			List<string> subKeys = new List<string>();
			// Split into pices
			foreach (string subKey in keyPath.Split(new string[]{@"\"}, 100, StringSplitOptions.None)) {
				subKeys.Add(subKey);
			}
			return subKeys;
		}
		
		/// <summary>
		/// Opens or creates a subkey with the specified name.
		/// </summary>
		/// <param name="regKey">The key to look under.</param>
		/// <param name="subKey">The name or path of the subkey to open or create.</param>
		/// <param name="create">Create key if it doesn't exist.</param>
		/// <returns>An object representing the opened or created subkey.</returns>
		public static RegistryKey FindSubKey(RegistryKey regKey, string subKey, bool create) {
			RegistryKey key = null;
			key = regKey.OpenSubKey(subKey, true);
			if (key == null) {
				if (create) {
					key = regKey.CreateSubKey(subKey);
				}
			}
			return key;
		}

		/// <summary>
		/// Find a nested key.
		/// </summary>
		/// <param name="relativeKeyPath">Key relative to our root key.</param>
		/// <param name="create">Create key if it doesn't exist.</param>
		/// <returns></returns>
		public static RegistryKey FindKey(string relativeKeyPath, bool create) {
			RegistryKey regKey = Registry.CurrentUser;
			// Go one level at a time
			foreach (string subKey in SplitKey(Prefix + relativeKeyPath)) {
				// Walks one level at a time so a missing level returns null instead of throwing
				// when create is false.
				regKey = FindSubKey(regKey, subKey, create);
				if (regKey == null)
					// missing key
					return null;
			}
			return regKey;
		}
		
		/// <summary>
		/// Values are named "1", "2", ...; old values are removed first so a shorter list leaves no
		/// stale tail. Deletion stops at the first missing name.
		/// </summary>
		public static bool SaveList(string key, List<string>list) {
			RegistryKey regKey = FindKey(key, true);
			int index;
			// Start by deleting all existing values
			// hmm 1000..  Hopefully this is enough.
			for (index=1;index<1000; index++) {
				try {
					regKey.DeleteValue(index.ToString(), true);
				} catch (ArgumentException) {
					// no more entries
					break;
				}
			}
			// Then set values
			index = 1;
			foreach (string str in list) {
				// limit list to 1000 values
				if (index > 1000)
					break;
				regKey.SetValue(index.ToString(), str);
				index ++;
			}
			return true;
		}
		
		public static List<string> LoadList(string key) {
			List<string> list = new List<string>();
			
			RegistryKey regKey = FindKey(key, false);
			if (regKey != null) {
				// hmm 1000..  Hopefully this is enough.
				for (int index=1;index<1000; index++) {
					string str =(string)regKey.GetValue(index.ToString());
					if (str == null)
						break;
					list.Add(str);
				}
			}
			return list;
		}
		
		
	}
}
