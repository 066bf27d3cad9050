/*
 * Stores keyword definitions grouped into named sections, each of which may carry an image, and
 * finds them by name. A lookup on the list asks each section in turn, and the first keyword found
 * is stamped with its section's name. Every search is a linear scan that returns the first match,
 * so a duplicate name hides any later one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SYBETO.ReportPrinting;

namespace SYBETO.UI.Pzv {
   class ProGraphicsKeyWord {
      /// <summary>
      /// Stays empty until the list-level FindKeyWord finds this keyword, and is overwritten on
      /// each such hit.
      /// </summary>
      internal string sectionName = "";

      internal string keyName = "";
      internal string preset = "";
      internal string hasNumber = "";
      internal string display = "";

      internal string toolTip = "";

      public ProGraphicsKeyWord(string keyName) {
         this.keyName = keyName;
      }

      public ProGraphicsKeyWord(string keyName, string preset, string hasNumber, string display, string toolTip) {
         this.keyName = keyName;
         this.preset = preset;
         this.hasNumber = hasNumber;
         this.display = display;
         this.toolTip = toolTip;
      }
   }

   class ProGraphicsKeyWordSection : List<ProGraphicsKeyWord> {
      internal Image img = null;
      internal string name = "";

      public ProGraphicsKeyWordSection(string sectionName) {
         name = sectionName;
      }


      /// <summary>
      /// Compares exact names only, so "Color_3" gives false here even where FindKeyWord matches it
      /// against "Color_".
      /// </summary>
      internal bool HasKeyWord(string keyWordName) {
         foreach (ProGraphicsKeyWord keyWord in this)
            if (keyWord.keyName == keyWordName)
               return true;
         return false;
      }

      /// <summary>
      /// A keyword whose name ends with "_" matches any requested name that starts with it, so
      /// "Color_" matches "Color_3". An earlier prefix match beats a later exact one, and null
      /// means nothing matched.
      /// </summary>
      internal ProGraphicsKeyWord FindKeyWord(string keyWordName) {
         foreach (ProGraphicsKeyWord keyWord in this) {
            if (keyWord.keyName == keyWordName)
               return keyWord;
            else if (keyWord.keyName.EndsWith("_"))
               if (keyWordName.StartsWith(keyWord.keyName))
                  return keyWord;
         }
         return null;
      }

   }

   class ProGraphicsKeyWordList : List<ProGraphicsKeyWordSection> {
      public ProGraphicsKeyWordList() : base() { }


      internal bool HasKeyWordSection(string sectionName) {
         foreach (ProGraphicsKeyWordSection keyWordSection in this)
            if (keyWordSection.name == sectionName)
               return true;
         return false;
      }

      /// <summary>
      /// Returns the first section with that exact name, or null.
      /// </summary>
      internal ProGraphicsKeyWordSection FindKeyWordSection(string sectionName) {
         foreach (ProGraphicsKeyWordSection keyWordSection in this)
            if (keyWordSection.name == sectionName)
               return keyWordSection;
         return null;
      }

      internal ProGraphicsKeyWord FindKeyWord(string keyWordName) {
         ProGraphicsKeyWord keyWord;
         foreach (ProGraphicsKeyWordSection keyWordSection in this) {
            keyWord = keyWordSection.FindKeyWord(keyWordName);
            if (keyWord != null) {
               keyWord.sectionName = keyWordSection.name;
               return keyWord;
            }
         }
         return null;
      }
   }

}
