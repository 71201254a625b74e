using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;


/// \brief Class Ehx handles file with extension Renravo Hex (EHX)
class Ehx
{
    /// \brief file pointer to actual reading opened file
    TextReader m_fileReader;
    /// \brief Number of lines inside actual opened file
    int m_totalNumberOfLines;

    /// \brief Pointer on actual line inside file (beginning with line 0)
    int m_currentLine;
    /// \brief String with version number (hexfile) or "Error in hexfile"
    String m_HexFileVersion;

    /// \brief String with version number
    private String m_versionLine = "";
    List<string> HexFileStringList;

    /// \brief Constructor with direct opening of file pathAndFileName
    public  Ehx(string pathAndFileName)
    {
        FileOpen(pathAndFileName);
    }
    /// \brief Method to open hexfile
    public void FileOpen(string pathAndFileName)
    {
        m_totalNumberOfLines = File.ReadLines(pathAndFileName).Count();
        m_fileReader = new StreamReader(pathAndFileName);
    }
    /// \brief Method to get the next line inside hexfile
    public string GetNextLine()
    {
        // Valid only after CheckFile has filled the list; throws once all lines are handed out.
        return HexFileStringList[m_currentLine++];
    }

    // Private method to decode a single line inside hexfile
    bool DecodeString(String OriginalString, ref String DecodedString)
    {
        int chkSum;
        int calculatedChkSum;
        int decodedByte;
        int i;
        int code, numBits;
        bool success = true;

        if ((OriginalString.Length > 0) && (OriginalString.Length % 2 == 0) && OriginalString.All(Uri.IsHexDigit)) // assume "2-byte" strings
        {
            DecodedString = "";
            // The last hex pair is both the checksum and the decode key: its high nibble is
            // subtracted from each byte, its low nibble sets the rotate count.
            chkSum = Convert.ToInt16(OriginalString.Substring(OriginalString.Length - 2, 2), 16);
            code = chkSum / 16;
            numBits = (chkSum % 16);
            calculatedChkSum = 0;
            // The final pair is the key, so only the pairs before it are decoded.
            for (i = 0; i < ((OriginalString.Length - 2) / 2); i++)
            {
                decodedByte = Convert.ToInt16(OriginalString.Substring(i * 2, 2), 16);
                for (var j = 0; j < numBits; j++)
                {
                    // Rotate the byte right by one bit within 8 bits, e.g. 0x03 becomes 0x81;
                    // repeated 0 to 15 times.
                    decodedByte = ((decodedByte >> 1) | (decodedByte << 7)) & 0xFF;
                }
                decodedByte -= code;
                decodedByte &= 0xFF; 	//truncate the value to make sure it lies between 00 and FF

                calculatedChkSum += decodedByte;
                calculatedChkSum &= 0xFF;

                DecodedString += decodedByte.ToString("X2");
            }
            // Two's complement of the byte sum, e.g. a sum of 0x34 gives 0xCC; it must equal the
            // trailing pair.
            calculatedChkSum = (((calculatedChkSum ^ 0xFF) + 1) & 0xFF); 	//calculate the 2's complement of the checksum
            if (calculatedChkSum != chkSum)
            {
                // the checksum is incorrect
                success = false;
            }
            // The key pair is appended undecoded, so decoded lines keep the encoded line's length.
            DecodedString += chkSum.ToString("X2"); //add the checksum back to the decoded string
        }
        else
        {   // strange hexstring, not equal or not hex
            success = false;
        }
        return success;
    }

    /// \brief Method to get a hexfile version string later on
    public String GetHexFileVersion()
    {
        return m_HexFileVersion;
    }

    /// \brief Method to make a check of hexfile and get version number
    /// \return true if the hexfile is valid, false if an error occured (see GetHexFileVersion). 
    public bool CheckFile()
    {
        string line;
        string decodedLine = "";
        bool success = true;

        HexFileStringList = new List<string>();
        m_HexFileVersion = "";

        if (m_fileReader != null)
        {
            HexFileStringList = m_fileReader.ReadToEnd().Replace("\r", "").Split('\n').ToList();
            m_fileReader.Close();
            // Split leaves an empty last entry when the file ends with a newline; a last line
            // without newline stays.
            if (HexFileStringList[HexFileStringList.Count - 1] == "")
                HexFileStringList.RemoveAt(HexFileStringList.Count - 1);
            // Stops at the first failing line, so later lines are never decoded.
            for (int i = 0; ((i < HexFileStringList.Count) && (success != false)); i++)
            {
                line = HexFileStringList[i];
                if (DecodeString(line, ref decodedLine) != true)
                {
                    success = false;
                    m_HexFileVersion = "Error in hexfile";
                }
                // Only a line that decoded without error and starts with this record prefix carries
                // the version text.
                if (success && decodedLine.Length >= 8 && decodedLine.Substring(0, 8) == "101F9000")
                {
                    try
                    {
                        var recordData = decodedLine.Substring(8);
                        // Characters sit in every second byte (4 hex digits per step), so only the
                        // first byte of each pair is read.
                        for (int ix=0;ix< (recordData.Length/4); ix++)
                        {
                            char versionChar = (char)Convert.ToInt16(recordData.Substring(ix*4, 2), 16);
                            if ((versionChar >= '0' && versionChar <= '9') || (versionChar >= 'A' && versionChar <= 'Z') || (versionChar >= 'a' && versionChar <= 'z') || (versionChar == '\0'))
                                m_HexFileVersion += versionChar;
                            else
                            { 
                                success = false;
                            }
                        }
                        // next line, too
                        string nextDecodedLine = "";
                        // The version continues on the following line; if this is the last line
                        // the index throws and the catch reports an error.
                        if (DecodeString(HexFileStringList[i + 1], ref nextDecodedLine) != true)
                        {
                            success = false;
                            m_HexFileVersion = "Error in hexfile";
                        }
                        else
                        {
                            recordData = nextDecodedLine.Substring(8);
                            for (int ix = 0; ix < (recordData.Length / 4); ix++)
                            {
                                char versionChar = (char)Convert.ToInt16(recordData.Substring(ix * 4, 2), 16);
                                // Unlike the first line, characters outside the allowed set are
                                // skipped here without failing the check.
                                if ((versionChar >= '0' && versionChar <= '9') || (versionChar >= 'A' && versionChar <= 'Z') || (versionChar >= 'a' && versionChar <= 'z') || (versionChar == '\0'))
                                    m_HexFileVersion += versionChar;
                            }
                        }
                    }
                    catch
                    {
                        m_HexFileVersion = "Error in hexfile";
                        success = false;
                    }
                }
            }
        }
        else
        {
            success = false;
            m_HexFileVersion = "Hexfile not found";
        }

        return success;
    }
    /// \brief Method getting actual line number
    /// \return number of actual line
    public int GetCurrentLineNumber()
    {
        return m_currentLine;
    }
    /// \brief Method getting total number of lines inside hexfile
    /// \return Number of lines in present hexfile
    public int GetTotalNumberOfLines()
    {
        return m_totalNumberOfLines;
    }
    /// \brief Destructor
    ~Ehx()
    {
        // CheckFile closes the reader once it has read the file; one it never read is closed here.
        if (m_fileReader != null)
            m_fileReader.Close();
    }
}
