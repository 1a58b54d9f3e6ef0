/*
 * Reads a text file of key=value lines into a dictionary, then derives the product family and
 * build tag from it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace lannera
{
  public class VersionFile
  {
    static Dictionary<string, string> ParsedVersionFile;

    /// <summary>
    /// Load never assigns this field; it sets SKU._ProductFamily instead.
    /// </summary>
    public static SKU._ProductFamilyEnum _ProductFamily = SKU._ProductFamilyEnum.HELIX_PRODUCER;
    public static string ProductFamilyText = "Real";

    public static string BuildTag = "Unknown";

    public static void Load(string path)
    {
      string cs="";
      try
      {
        // If reading fails, cs stays empty, no pairs are found, and the defaults remain.
        TextReader tr = new StreamReader(path);
        cs = tr.ReadToEnd();
      }
      catch(System.Exception)
      {
      }

      ParsedVersionFile = new Dictionary<string, string>();
      string[] parts = cs.Split(new string[]{"\r\n", "\r", "\n"}, StringSplitOptions.None);
      string cleanline;
      int whereToSplit;
      string lefthand;
      string righthand;
      for(int i=0; i<parts.Length; i++)
      {
        cleanline = parts[i];
        // Splits on the first '=' only, so "BuildTag = a=b" gives the key BuildTag and the value
        // "a=b". Later duplicate keys overwrite earlier ones, and lines without '=' are skipped.
        whereToSplit = cleanline.IndexOf("=");
        if(whereToSplit != -1)
        {
          lefthand = cleanline.Substring(0, whereToSplit).Trim();
          righthand = cleanline.Substring(whereToSplit + 1).Trim();
          ParsedVersionFile[lefthand] = righthand;
        }
      }

      if(ParsedVersionFile.ContainsKey("ProductFamily"))
      {
        ProductFamilyText = ParsedVersionFile["ProductFamily"];
      }

      // parse for "_ProductFamily" 
      if(ProductFamilyText.ToLower().Contains("RealProducer".ToLower()))
      {
        // Matching is a case-insensitive substring test; text containing neither name, including
        // the default "Real" when the key is missing, selects HELIX_MOBILE_PRODUCER.
        SKU._ProductFamily = SKU._ProductFamilyEnum.REAL_PRODUCER;
      }
      else if(ProductFamilyText.ToLower().Contains("HelixProducer".ToLower()))
      {
        SKU._ProductFamily = SKU._ProductFamilyEnum.HELIX_PRODUCER;
      }
      else 
      {
        SKU._ProductFamily = SKU._ProductFamilyEnum.HELIX_MOBILE_PRODUCER;
      }

      if(ParsedVersionFile.ContainsKey("BuildTag"))
      {
        BuildTag = ParsedVersionFile["BuildTag"];
      }
    }
  }
}
