/*
 * Loads a text hex file whole into a list of lines, keeps the first line as a version string, and
 * then hands out later lines one by one. The constructor counts lines on disk and opens a reader.
 * CheckFile must run next, because it reads the text, closes the reader and fills the list that
 * GetNextLine indexes. DecodeString turns one hex-encoded record into plain hex and checks its
 * trailing checksum byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

class EncDidHex
{
    private TextReader m_fileReader;

    /// <summary>
    /// Index into HexFileStringList of the line GetNextLine returns next. Starting at 1 skips
    /// element 0, which is the version line.
    /// </summary>
    private int m_currentLine = 1;
    private int m_totalNumberOfLines;
    private string m_versionLine = "";
    private string m_HexFileVersion;
    private List<string> HexFileStringList;

    public EncDidHex(string pathAndFileName)
    {
        FileOpen(pathAndFileName);
    }

    public void FileOpen(string pathAndFileName)
    {
        m_totalNumberOfLines = File.ReadLines(pathAndFileName).Count();
        m_fileReader = new StreamReader(pathAndFileName);
    }

    public string GetNextLine()
    {
        // The list is null until CheckFile runs, and indexing past the last line throws.
        return HexFileStringList[m_currentLine++];
    }

    /// <summary>
    /// The last two hex digits are a checksum byte. Its high nibble is a value to subtract and its
    /// low nibble is a right-rotation count. Each earlier pair is rotated and then reduced, and the
    /// negated sum of the decoded bytes is compared with that byte. Example: record "0A21" gives
    /// code 2 and 1 rotation. 0x0A rotates to 0x05, minus 2 gives 0x03, and the negated sum 0xFD
    /// differs from 0x21. The method returns false with DecodedString "0321".
    /// </summary>
    private bool DecodeString(string OriginalString, ref string DecodedString)
    {
        Int16 chkSum;
        Int16 code;
        Int16 numBits;
        int calculatedChkSum;
        bool noError = true;

        // Empty or odd-length input returns false and leaves DecodedString as it was passed in.
        if ((OriginalString.Length > 0) && (OriginalString.Length % 2 == 0))
        {
            DecodedString = "";
            chkSum = Convert.ToInt16(OriginalString.Substring(OriginalString.Length - 2, 2), 16);
            code = (Int16)(chkSum / 16);
            numBits = (Int16)(chkSum % 16);
            calculatedChkSum = 0;

            for (int i = 0; i < ((OriginalString.Length - 2) / 2); i++)
            {
                byte decodedByte = (byte)Convert.ToInt16(OriginalString.Substring(i * 2, 2), 16);

                // Rotate right numBits times
                for (int j = 0; j < numBits; j++)
                {
                    // The shift left by 7 happens in int, so masking to 0xFF keeps the rotation
                    // within 8 bits. Counts of 8 or more wrap, so 9 acts like 1.
                    decodedByte = (byte)(((decodedByte >> 1) | (decodedByte << 7)) & 0xFF);
                }

                // Subtract the code to get actual data value
                decodedByte -= (byte)code;
                // Byte subtraction wraps, so 0x01 minus 2 becomes 0xFF.
                decodedByte &= 0xFF;

                calculatedChkSum = (calculatedChkSum + decodedByte) & 0xFF;
                DecodedString = DecodedString + decodedByte.ToString("X2");
            }

            // This is the two's complement of the sum, so adding it to the sum gives 0 mod 256.
            calculatedChkSum = ((calculatedChkSum ^ 0xFF) + 1) & 0xFF;

            if (calculatedChkSum != chkSum) //error in chksum!!! 
            {
                noError = false;
            }
            DecodedString = DecodedString + chkSum.ToString("X2");
        }
        else noError = false;

        return noError;
    }

    public string GetHexFileVersion()
    {
        return m_HexFileVersion;
    }

    public bool CheckFile()
    {
        string nextLine;
        bool noError = true;

        HexFileStringList = new List<string>();
        m_HexFileVersion = "";

        if (m_fileReader != null)
        {
            // Removing carriage returns lets both CRLF and LF files split cleanly on '\n'.
            string input = m_fileReader.ReadToEnd().Replace("\r", "");
            // The reader is closed here, so reading the file again needs another FileOpen.
            m_fileReader.Close();
            HexFileStringList = input.Split('\n').ToList();

            // Text ending in a newline leaves an empty last element after Split; a last line without
            // newline stays.
            if (HexFileStringList[HexFileStringList.Count - 1] == "")
                HexFileStringList.RemoveAt(HexFileStringList.Count - 1);

            m_HexFileVersion = HexFileStringList[0];

            for (int i = 0; i < HexFileStringList.Count && noError != false; i++)
            {
                 nextLine = HexFileStringList[i];
            }
        }
        else
        {
            noError = false;
            m_HexFileVersion = "Enc DID hex not found";
        }

        return noError;
    }

    public int GetCurrentLineNumber()
    {
        return m_currentLine;
    }

    public int GetTotalNumberOfLines()
    {
        return m_totalNumberOfLines;
    }

    ~EncDidHex()
    {
        if (m_fileReader != null)
        {
            m_fileReader.Close();
        }
    }
}
