/*
 * Reads a bundled Android asset as text for the shared IAssetManager contract. It opens the asset
 * through the application context's asset manager and reads it to the end with a StreamReader.
 */
using System;
using System.IO;
using Android.App;
using SELROZO.Anywhere.Common.Interfaces;

namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
   public class AssetManager : IAssetManager
   {
      public string ReadAllText(string filename)
      {
         string returnContents;
         try
         {
            using (var stream = Application.Context.Assets.Open(filename))
            {
               using (var sr = new StreamReader(stream))
               {
                  returnContents = sr.ReadToEnd();
               }
            }
         }
         catch (Exception e)
         {
            // Any failure while opening or reading, whether the asset is missing or the read
            // fails, is rethrown as FileNotFoundException with the original message appended.
            throw new FileNotFoundException("There was a problem loading the document. Please refer to SylaTra website for related documentation." + e.Message);
         }

         return returnContents;
      }
   }
}
