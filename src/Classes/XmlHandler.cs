/*
 * Reads the program's two XML data files from the current working directory. language.dat gives
 * the list of language names and, for each language, the text of each named control; data.dat
 * gives pairs of plain and leet strings. Every call loads its file anew, with XmlResolver set to
 * null so external references in the file are not fetched. GetLetters returns the pairs ordered by
 * leet length, longest first, for the replacements the translate tab applies one after another.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace Garmelin.LeetGen.Classes
{
    public class XmlHandler
    {

        /// <summary>
        /// Returns the name attribute of every language element under a languages element; on any
        /// failure it shows an error box and rethrows, which ends start-up because the form's
        /// constructor calls it.
        /// </summary>
        public static List<string> GetAvailableLanguages()
        {
            try
            {
                List<string> llList;
                llList = new List<string>();
                XmlDocument doc;
                doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load("language.dat");
                XmlNodeList nodes;
                nodes = doc.SelectNodes("//languages//language");
                foreach (XmlNode n in nodes)
                {
                    llList.Add(n.Attributes["name"].Value);
                }

                doc = null;
                return llList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Uh Oh! An error occured!" +
                                "\n\n" +
                                "It seems there is no valid 'language.dat' present." +
                                "\nLeetGen will now exit!", "LeetGen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Pairs the name of each child of the root's strings element with that child's attribute
        /// named lang; a child lacking that attribute throws a NullReferenceException, and nothing
        /// here catches it.
        /// </summary>
        public static List<LanguageElement> GetLanguageStrings(string lang)
        {
            List<LanguageElement> llElements = new List<LanguageElement>();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load("language.dat");
            foreach (XmlNode n in doc.DocumentElement.SelectNodes("./strings/*"))
            {
                llElements.Add(new LanguageElement(lang, n.Name, n.Attributes[lang].Value));
            }

            return llElements;
        }

        public static List<Letter> GetLetters()
        {
            try
            {
                List<Letter> llLetters;
                llLetters = new List<Letter>();
                XmlDocument doc;
                doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load("data.dat");
                XmlNodeList nodes;
                nodes = doc.SelectNodes("/doc/entries/entry");
                foreach (XmlNode n in nodes)
                {
                    llLetters.Add(new Letter(n.Attributes["clear"].InnerText, n.Attributes["leet"].InnerText));
                }

                // Sort
                bool lbSwapped;
                // Bubble sort by leet length, ascending. Each pass moves the longest remaining
                // entry up to position i, so i shrinks by one, and a pass with no swap ends the
                // loop; the strict > keeps equal lengths in file order. Lengths 1,3,2 become
                // 1,2,3.
                lbSwapped = true;
                int i;
                i = llLetters.Count - 1;
                while (lbSwapped)
                {
                    lbSwapped = false;
                    for (int j = 0; j < i; j++)
                    {
                        if (llLetters[j].Leet.Length > llLetters[j + 1].Leet.Length)
                        {
                            Letter llTemp;
                            llTemp = llLetters[j];
                            llLetters[j] = llLetters[j + 1];
                            llLetters[j + 1] = llTemp;
                            lbSwapped = true;
                        }
                    }
                    i--;
                }
                List<Letter> llListTmp;
                llListTmp = new List<Letter>();
                // Copying backwards gives longest first, so equal-length entries end up in reverse
                // file order; 1,2,3 becomes 3,2,1.
                for (int j = llLetters.Count - 1; j >= 0; j--)
                {
                    llListTmp.Add(llLetters[j]);
                }
                llLetters = llListTmp;
                return llLetters;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
