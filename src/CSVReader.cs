/*
 * Parses CSV into columns: the first row names them, each later row adds one cell to every column,
 * and GetTableValue reads a cell by 1-based row number and column name. Both constructors parse
 * everything at construction, either from raw bytes or from an object taken as a TextAsset.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVReader
{
    public string m_strFileName;
    /// <summary>
    /// Maps each column name to its cells in row order; all lists stay the same length.
    /// </summary>
    private Dictionary<string, List<string>> m_dictTable = new Dictionary<string, List<string>>();
    private int m_count = 0;

    public CSVReader(string strFileName, object csvOb)
    {
        m_strFileName = strFileName;
        OnCSVLoad(csvOb);
    }
    public CSVReader(byte[] bytes)
    {
        OnCSVLoad(bytes);
    }
    /// <summary>
    /// 特殊的byte为了用ReadCSV
    /// </summary>
    /// <param name="bytes"></param>
    private void OnCSVLoad(byte[] bytes)
    {
        ByteReader reader = new ByteReader(bytes);
        BetterList<string> header = reader.ReadCSV();

        for (int i = 0; i < header.size; ++i)
        {
            // A repeated header name makes Dictionary.Add throw.
            m_dictTable.Add(header[i], new List<string>());
        }
        string strFirstColumn = header[0];
        header = reader.ReadCSV();
        while (header != null)
        {
            string strColumnName = header[0];
            int nCounter = 0;
            foreach (KeyValuePair<string, List<string>> pair in m_dictTable)
            {
                string strValue = string.Empty;
                // Short rows are padded: with header id,name,price the row 3,apple gives price an
                // empty string; cells past the last header are dropped.
                if (nCounter <= header.size - 1)
                {
                    strValue = header[nCounter].Replace("\"\"", "\"");
                }
                pair.Value.Add(strValue);
                ++nCounter;
            }
            header = reader.ReadCSV();
        }
        reader.ReadLine();
        // Equals the data row count, since every row adds one cell to each list.
        m_count = m_dictTable[strFirstColumn].Count;
    }


    /// <summary>
    /// Runs the same steps as the byte[] overload, so any parsing change must go into both.
    /// </summary>
    private void OnCSVLoad(object CSVOb)
    {
        ByteReader reader = new ByteReader(CSVOb as TextAsset);
        BetterList<string> header = reader.ReadCSV();
        for (int i = 0; i < header.size; ++i)
        {
            m_dictTable.Add(header[i], new List<string>());
        }
        string strFirstColumn = header[0];
        header = reader.ReadCSV();
        while (header != null)
        {
            string strColumnName = header[0];
            int nCounter = 0;
            foreach (KeyValuePair<string, List<string>> pair in m_dictTable)
            {
                string strValue = string.Empty;
                if (nCounter <= header.size - 1)
                {
                    strValue = header[nCounter].Replace("\"\"", "\"");
                }
                pair.Value.Add(strValue);
                ++nCounter;
            }
            header = reader.ReadCSV();
        }
        reader.ReadLine();
        m_count = m_dictTable[strFirstColumn].Count;
    }

    public int GetNum()
    {
        return m_count;
    }
    public string GetTableValue(int nID, string strColumnName)
    {
        string strValue = null;
        List<string> listValues = new List<string>();
        if (m_dictTable.TryGetValue(strColumnName, out listValues))
        {
            // nID is 1-based: 1 reads index 0; outside 1 to GetNum() the List indexer throws, and
            // an unknown column returns null.
            strValue = listValues[nID - 1];
        }
        return strValue;
    }
}
