using System.Text;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // CSVReader as StaticDataModel builds it, from the TextAsset that GetCSV loads.
    public class CsvReaderTests
    {
        // The first row names the columns; rows are read by 1-based number and column name, an
        // unknown column gives null, and GetNum counts the rows under the header.
        [Fact]
        public void CellsAreReadByRowNumberAndColumnName()
        {
            CSVReader csv = Read("id,name,desc\n1,Red,first\n2,Blue,second\n");

            Assert.Equal(2, csv.GetNum());
            Assert.Equal("Red", csv.GetTableValue(1, "name"));
            Assert.Equal("second", csv.GetTableValue(2, "desc"));
            Assert.Equal("2", csv.GetTableValue(2, "id"));
            Assert.Null(csv.GetTableValue(1, "cost"));
        }

        // A cell in double quotes keeps its commas and line breaks, and "" in it is one quote.
        [Fact]
        public void QuotedCellIsOneValue()
        {
            CSVReader csv = Read("id,desc,cost\n1,\"a, b\nc \"\"d\"\"\",5\n");

            Assert.Equal(1, csv.GetNum());
            Assert.Equal("a, b\nc \"d\"", csv.GetTableValue(1, "desc"));
            Assert.Equal("5", csv.GetTableValue(1, "cost"));
        }

        // A short row reads empty in its missing columns; cells beyond the header are dropped.
        [Fact]
        public void RowsTakeTheHeaderWidth()
        {
            CSVReader csv = Read("id,name,desc\n1,Red\n2,Blue,second,extra\n");

            Assert.Equal(2, csv.GetNum());
            Assert.Equal("", csv.GetTableValue(1, "desc"));
            Assert.Equal("second", csv.GetTableValue(2, "desc"));
            Assert.Null(csv.GetTableValue(2, "extra"));
        }

        private static CSVReader Read(string text)
        {
            return new CSVReader("test", new TextAsset(text));
        }
    }
}
