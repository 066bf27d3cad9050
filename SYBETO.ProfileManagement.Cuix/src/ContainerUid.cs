/*
 * Allocates sequential, prefixed identifiers that do not collide with UID attributes already
 * present in one or more XML documents. UpdateUidLists scans the documents and keeps each UID that
 * starts with the prefix and whose remainder parses as an integer, recording its number.
 * GenerateUid then picks the lowest free number counting up from 1, formats it through
 * ContainerUidElement and records it as well. UpdateUidLists must run first to seed the used
 * numbers. Each refresh discards everything recorded before, including numbers GenerateUid has
 * already handed out.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SYBETO.ProfileManagement.Cuix
{
    public class ContainerUid : IContainerUid
    {
        private string prefix;
        private char fillElement;
        private int digitCount;

        private List<ContainerUidElement> uidFreeList;
        /// <summary>
        /// Numbers already taken: those from the scanned documents plus every UID generated since
        /// the last refresh. The list stays unsorted until GenerateUid sorts it.
        /// </summary>
        private List<ContainerUidElement> uidUsingList;

        public string Prefix
        {
            get
            {
                return this.prefix;
            }
        }
        public char FillElement
        {
            get
            {
                return this.fillElement;
            }
        }
        public int DigitCount
        {
            get
            {
                return this.digitCount;
            }
        }

        public ContainerUid(string prefix, char fillElement, int digitCount)
        {
            this.prefix = prefix;
            this.fillElement = fillElement;
            this.digitCount = digitCount;

            this.uidFreeList = new List<ContainerUidElement>();
            this.uidUsingList = new List<ContainerUidElement>();
        }
      
        public void UpdateUidLists(XmlDocument xDoc)
        {
            this.uidFreeList.Clear();
            this.uidUsingList.Clear();

            // The descendant axis starts below the root element, so a UID on the root element
            // itself is not counted.
            XmlNodeList nl = xDoc.DocumentElement.SelectNodes("descendant::*[@UID]");
            string uidString;
            int uidInt;

            foreach (XmlNode node in nl)
            {
                uidString = node.Attributes["UID"].Value;
                // Example with prefix WSU_: "WSU_0012" parses to 12 and is recorded. "WSU_abc"
                // fails to parse and "XLS_0001" fails the prefix test, so both are skipped.
                if (uidString.StartsWith(this.prefix) && int.TryParse(uidString.Remove(0, this.prefix.Length), out uidInt))
                {
                    this.uidUsingList.Add(new ContainerUidElement(uidInt, uidString));
                }
            }
        }
        /// <summary>
        /// Pools the UID elements of all given documents before scanning, so a number used in any
        /// one of them counts as taken.
        /// </summary>
        public void UpdateUidLists(IList<XmlDocument> xDocs)
        {
            this.uidFreeList.Clear();
            this.uidUsingList.Clear();

            List<XmlNode> l_nl = new List<XmlNode>();
            XmlNodeList nl;
            foreach (XmlDocument xDoc in xDocs)
            {
                nl = xDoc.DocumentElement.SelectNodes("descendant::*[@UID]");
                foreach (XmlNode node in nl)
                {
                    l_nl.Add(node);
                }
            }
            
            string uidString;
            int uidInt;
            
            foreach (XmlNode node in l_nl)
            {
                uidString = node.Attributes["UID"].Value;
                if (uidString.StartsWith(this.prefix) && int.TryParse(uidString.Remove(0, this.prefix.Length), out uidInt))
                {
                    this.uidUsingList.Add(new ContainerUidElement(uidInt, uidString));
                }
            }
        }
        /// <summary>
        /// Returns the lowest positive number not yet taken, formatted with this allocator's
        /// prefix, fill character and width.
        /// </summary>
        public string GenerateUid()
        {
            ContainerUidElement uidElementObj = null;

            this.uidUsingList.Sort(ContainerUidElement.CompareByIndex_Ascending);

            int index = 1;

            foreach (ContainerUidElement uidElem in this.uidUsingList)
            {
                // Because the list is sorted, the first entry above the running counter shows a
                // gap at the counter. Example with 1, 2 and 4 taken: 1 and 2 match, 4 is greater
                // than 3, so 3 is returned.
                if (uidElem.Index - index > 0)
                {
                    break;
                }

                // Duplicates and numbers below 1 still advance the counter. With 1, 1 and 2 taken,
                // the loop ends at 4.
                index++;
            }

            uidElementObj = new ContainerUidElement(index, this.prefix, this.fillElement, this.digitCount);

            // Recording the new number stops the next call from returning it again.
            this.uidUsingList.Add(uidElementObj);

            return uidElementObj.Value;
        }
    }
}
