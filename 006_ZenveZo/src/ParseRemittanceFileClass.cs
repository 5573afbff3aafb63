/*
 * Splits an X12 835 remittance file into one output file per ST transaction, each holding the
 * file's header, that transaction and the file's trailer. ProcessRemittanceFile reads the whole
 * file into one string and learns the field and record delimiters from fixed positions. It cuts
 * off the header (before the first ST) and the trailer (from the last GE), then repeatedly slices
 * the next transaction off the front. The Get helpers pull payer ID, provider name, check number
 * and check date from each slice to build the output name, and CreateFile writes the file and logs
 * its path. The delimiter fields must be set before any helper runs, and the source file is
 * finally moved to the processed folder.
 */
using System;
using System.IO;

namespace ZenveZo
{
    class ParseRemittanceFileClass
    {
        /// <summary>
        /// First character of the field and record delimiters, filled in by ProcessRemittanceFile;
        /// the Get helpers pass it to IndexOfAny so an element ends at whichever delimiter comes
        /// first.
        /// </summary>
        char[] delims = new char[2];

        private string FieldDelimiter;
        private string RecordDelimiter;

        private string LogFileOut;
        /// <summary>
        /// Set when a REF 2U value of 804 is seen and reused for later transactions that have no
        /// REF 2U value; it is never cleared, so it also carries over to later calls on the same
        /// instance.
        /// </summary>
        private string ExcellusPayerId;

        /// <summary>
        /// Only ever switched on, never back off, so once a call passes "Y" later calls on the same
        /// instance stay verbose.
        /// </summary>
        private bool bVerbose = false;

        public void ProcessRemittanceFile(string filename, string sourceFolder, string targetFolder,string processedFolder, string logFile = "", string verbose = "N")
        {
            string sSourceFile = "";
            string sHeader = "";
            string sTrailer = "";
            string sData = "";

            if (verbose == "Y")
                bVerbose = true;

            if (bVerbose)
                Console.WriteLine("filename={0}, sourceFolder={1}, targetFolder={2}, processedFolder={3}, logfile={4}", filename, sourceFolder, targetFolder, processedFolder, logFile);

            LogFileOut = logFile;

            sSourceFile = Path.Combine(sourceFolder, filename);

            // A missing source prints a message and waits for Enter before returning, so nothing
            // is written or moved.
            if (!File.Exists(sSourceFile))
            {
                sData = "Couldn't open " + sSourceFile;
                Console.WriteLine(sData);
                Console.ReadLine();
                return;
            }

            if (bVerbose)
                Console.WriteLine("about to open StreamReader fileReader");

            StreamReader fileReader = new StreamReader(sSourceFile);

            if(bVerbose)
                Console.WriteLine("fileReader opened");

            string this_line = "";

            // ReadLine drops the line breaks, so sData is the file's lines joined with nothing
            // between them; the fixed delimiter offsets below count on that.
            while ((this_line = fileReader.ReadLine()) != null)
            {
                sData += this_line; // build sData from file just read
            }

            fileReader.Close();

            if (bVerbose)
                Console.WriteLine("fileReader closed");

            string sPrefix = createPrefix(filename);

            // get HEADER from original file
            // HEADER will be the prepended to each EOB file we create

            FieldDelimiter = GetFieldDelimiter(sData);
            RecordDelimiter = GetRecordDelimiter(sData);

            // Must run before the first Get helper, because the helpers read delims.
            delims[0] = FieldDelimiter[0];
            delims[1] = RecordDelimiter[0];

            int pos = GetNextSTIndex(sData, 0);

            sHeader = sData.Substring(0, pos);

            // strip off the HEADER from the sData
            sData = sData.Substring(pos);

            // get TRAILER from original file
            // TRAILER will be appended to each EOB file we create
            int GEpos = GetNextGEIndex(sData);

            // GEpos points at the G of the last GE segment, one past its preceding record
            // delimiter, so the trailer keeps GE and everything after it.
            sTrailer = sData.Substring(GEpos, sData.Length-GEpos);

            // now strip TRAILER off of the sData
            sData = sData.Substring(0, GEpos);

            // With the header cut off, sData starts with ST, so pos is 0 here and on every later
            // pass.
            pos = GetNextSTIndex(sData,0);

            // now for each EOB
            while (pos != -1)
            {
                string sEOB = "";

                // SEpos is the index of the next transaction's ST, or 0 when there is none;
                // because pos is 0 it also serves as the length passed to Substring below.
                int SEpos = GetNextSEIndex(sData, pos + 1);

                if (SEpos != 0)
                {
                    if (bVerbose)
                        Console.WriteLine("found another ST");
         
                    sEOB = sData.Substring(pos, SEpos);

                    // strip off THIS EOB from sData
                    sData = sData.Substring(SEpos, sData.Length - SEpos);
                }
                else
                {
                    if (bVerbose)
                        Console.WriteLine("no more ST");

                    // The last transaction takes the rest of sData; emptying it makes the next ST
                    // search return -1 and ends the loop.
                    sEOB = sData;
                    sData = "";
                }
                
                if (bVerbose)
                    Console.WriteLine("Ready To create output file");

                string PayerId = GetInsurancePayerID(sEOB, sHeader);

                if (bVerbose)
                    Console.WriteLine("PayerId {0}", PayerId);

                string ProviderName = GetProviderName(sEOB);

                if (bVerbose)
                    Console.WriteLine("ProviderName {0}", ProviderName);

                string CheckNumber = GetCheckNumber(sEOB);

                if (bVerbose)
                    Console.WriteLine("CheckNumber {0}", CheckNumber);

                string CheckDate = GetCheckDate(sEOB);

                if (bVerbose)
                    Console.WriteLine("CheckDate {0}", CheckDate);

                // When the filename gave no prefix, the first transaction's payer ID sets it, and
                // later transactions reuse that value.
                if (sPrefix == "")
                    sPrefix = RemoveInvalidFileNameChars(PayerId) + "-";

                // Output name is provider-date-check_@@ in the target folder; CreateFile adds the
                // prefix, a uniqueness suffix if needed and .txt. For provider ACME, date D, check
                // 77 and prefix P-, the first file is P-ACME-D-77_@@.txt.
                CreateFile(Path.Combine(targetFolder, ProviderName + "-" + RemoveInvalidFileNameChars(CheckDate) + "-" + RemoveInvalidFileNameChars(CheckNumber) + "_@@"), sHeader + sEOB + sTrailer, sPrefix);

                // get index of next ST
                pos = GetNextSTIndex(sData,0);
            }

            // final step!
            // move sSourceFile to processedFolder

            try
            {
                // Copy with overwrite followed by delete acts as a move that replaces a same-named
                // file already in the processed folder; an IOException from either step is only
                // reported.
                System.IO.File.Copy(Path.Combine(sourceFolder, filename), Path.Combine(processedFolder, filename), true);
                System.IO.File.Delete(Path.Combine(sourceFolder, filename));
            }
            catch (System.IO.IOException ex)
            {
                Console.WriteLine("File renaming had a problem: " + ex.Message);
            }
        }

        private static string RemoveInvalidFileNameChars(string value)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                value = value.Replace(c.ToString(), "");

            return value;
        }

        private string GetFieldDelimiter(string data)
        {
            // Reads the character right after the three-letter segment name that opens the file.
            return data.Substring(3, 1);
        }

        private string GetRecordDelimiter(string data)
        {
            // Relies on the opening segment having a fixed length, so its terminator sits at
            // offset 105.
            return data.Substring(105, 1);
        }

        private string GetProviderName(string data)
        {
            // Adding 6 skips N1, delimiter, PE, delimiter, so the name starts at the next element;
            // it ends at the next field or record delimiter, and the characters / \ * . ? are
            // removed for use in a file name.
            int ProviderLoc = data.IndexOf("N1" + FieldDelimiter + "PE" + FieldDelimiter) + 6;
            int ProviderSegLen = data.IndexOfAny(delims, ProviderLoc);

            string prov = data.Substring(ProviderLoc, ProviderSegLen - ProviderLoc).Replace("/", "").Replace("\\", "").Replace("*", "").Replace(".", "").Replace("?", "");

            return prov;
        }

        private string GetInsurancePayerID(string data, string header)
        {
            string PayerId = "";
            int PayerIdLoc = 0;
            int PayerIdSegLen = 0;

            // Check for REF, if so, get the PayerID from REF (Excellus)
            PayerIdLoc = data.IndexOf("REF" + FieldDelimiter + "2U" + FieldDelimiter);

            if (-1 != PayerIdLoc)
            {
                // 7 is the length of REF, delimiter, 2U, delimiter.
                PayerIdLoc += 7;
                PayerIdSegLen = data.IndexOfAny(delims, PayerIdLoc) - PayerIdLoc;
                PayerId = data.Substring(PayerIdLoc, PayerIdSegLen);

                if ("804" == PayerId)
                    ExcellusPayerId = PayerId;
            }

            if (String.IsNullOrEmpty(PayerId))
            {
                // check to see if we previously gathered an Excellus payerid (a little kludge)
                if (!String.IsNullOrEmpty(ExcellusPayerId))
                    PayerId = ExcellusPayerId;
            }

            if (String.IsNullOrEmpty(PayerId))
            {
                // Falls back to the header's GS segment: skipping 6 passes GS, its delimiter and a
                // two-character first element with its delimiter, so the second GS element is read
                // up to the next delimiter.
                PayerIdLoc = header.IndexOf("GS"+FieldDelimiter) + 6;
                PayerIdSegLen = header.IndexOfAny(delims, PayerIdLoc) - PayerIdLoc;
                PayerId = header.Substring(PayerIdLoc, PayerIdSegLen);
            }

            return PayerId;
        }

        private string GetCheckNumber(string data)
        {
            // 6 is the length of TRN, delimiter, 1, delimiter, so this reads the element after
            // that marker up to the next delimiter.
            int CheckNumberPos = data.IndexOf("TRN" + FieldDelimiter + "1" + FieldDelimiter) + 6;
            int CheckNumberSegLen = data.IndexOfAny(delims, CheckNumberPos);

            return data.Substring(CheckNumberPos, CheckNumberSegLen - CheckNumberPos);
        }

        private string GetCheckDate(string data)
        {
            string CheckDate = "";

            // Putting the record delimiter in front makes BPR match only at the start of a
            // segment.
            int CheckDatePos = data.IndexOf(RecordDelimiter + "BPR" + FieldDelimiter);
            int CheckDateEndPos;

            if (-1 != CheckDatePos)
            {
                CheckDatePos += 9;

                // The segment runs from here to the next record delimiter; the text after its last
                // field delimiter is returned, so a segment ending *X*Y yields Y.
                CheckDateEndPos = data.IndexOf(RecordDelimiter, CheckDatePos);

                string CheckStr = data.Substring(CheckDatePos, CheckDateEndPos - CheckDatePos);

                CheckDatePos = CheckStr.LastIndexOf(FieldDelimiter) + 1; // gives me the last date in the BPR segment

                CheckDate = CheckStr.Substring(CheckDatePos);
            }
            else    // sometimes we don't get a date (Excelleus we found it withing CLP Segment)
            {
                // With no BPR segment, the date part of the output name becomes eight zeros.
                CheckDate = "00000000";
            }
            
            return CheckDate;
        }

        private int GetNextSTIndex(string data, int startPos)
        {
            // Returns -1 when no ST marker is left, which ends the caller's loop.
            return data.IndexOf("ST" + FieldDelimiter, startPos); 
        }

        // find index of the RecordDelimiter just before the next position of ST
        private int GetNextSEIndex(string data, int startPos)
        {
            // also the end of the last EOB
            string sNextEOB = RecordDelimiter + "ST" + FieldDelimiter;

            // Adding 1 moves from the record delimiter to the S of ST; a missed search gives -1 +
            // 1 = 0, which the caller reads as no further transaction.
            return data.IndexOf(sNextEOB, startPos) + 1;

        }

        private int GetNextGEIndex(string data)
        {
            string sEnd = RecordDelimiter + "GE" + FieldDelimiter;

            // Taking the last GE match means an earlier GE match in the data is not used; the +1
            // skips the record delimiter.
            return data.LastIndexOf(sEnd) + 1;
        }

        // from the filename, we want the first two dot-separated parts
        // e.g. a file named "Some_Gateway.SUBMITTER.123456789.ERA.835.edi"
        // gives the Prefix
        // Some_Gateway-SUBMITTER-
        private string createPrefix(string filename)
        {
            // Groups 1 and 2 capture the first two dot-separated parts, each made of letters,
            // digits or underscores, and IgnoreCase lets ERA and edi match in any case.
            string sPtrn = "^([a-zA-Z0-9_]*)\\.([a-zA-Z0-9_]*)\\..*\\.ERA\\.835\\.edi*";
            string sPrefix = "";

            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(sPtrn, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            System.Text.RegularExpressions.Match match = r.Match(filename);

            // Each captured group is appended with a trailing dash, giving the form shown above.
            for (int i = 1; i < match.Groups.Count; i++)
            {
                sPrefix += match.Groups[i].Value;
                sPrefix += "-";
            }

            return sPrefix;
        }

        private void CreateFile(string filename, string data, string prefix)
        {
            // made it so filename will be unique
            string filenamenum = filename;
            int cnt = 1;

            // Checks the name exactly as it will be written, with prefix and .txt; while it
            // exists, _1, _2 and so on are tried on the unprefixed base, so a taken P-X_@@.txt
            // leads to P-X_@@_1.txt.
            while (File.Exists(filename.Insert(filename.LastIndexOf(Path.DirectorySeparatorChar) + 1, prefix) + ".txt"))
            {
                filename = filenamenum + "_" + cnt.ToString();
                cnt++;
            }

            filename += ".txt";

            // insert "prefix" in front of the filename
            int pos = filename.LastIndexOf(Path.DirectorySeparatorChar);
            // Inserting after the last directory separator puts the prefix at the start of the
            // file name rather than in the folder path.
            filename = filename.Insert(pos + 1, prefix);

            if (bVerbose)
                Console.WriteLine("CreateFile  filename={0}", filename);

            if (bVerbose)
                Console.WriteLine("ready to open StreamWriter outfile");

            StreamWriter OutFileStream = new StreamWriter(filename);

            if(bVerbose)
                Console.WriteLine("opened outfile");

            OutFileStream.Write(data);

            if(bVerbose)
                Console.WriteLine("wrote the data");

            OutFileStream.Close();

            if(bVerbose)
                Console.WriteLine("closed outfile");

            // Each written path is appended as one line to the log file when a log path was given.
            if (LogFileOut != "")
            {
                if(bVerbose)
                    Console.WriteLine("writing entry {0} to {1}", filename, LogFileOut);

                using (StreamWriter sw = File.AppendText(LogFileOut))
                {
                    sw.WriteLine("{0}", filename);
                }
            }
        }
    }
}
