using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StaticDataModelTests
    {
        // Rows go through CSVReader, built from the TextAsset as LoadAllCsv builds it, and
        // StaticDataModel's own ball parser: list-valued columns, the family fields filled after
        // parsing.
        [Fact]
        public void BallTableIsParsedIntoItsDictionary()
        {
            string text =
                "id,baseId,star,picId,name,cost,costType,coin,time,sortId,nextId,drop,requireDic\n" +
                "101,100,1,1,Red,50,1,10,-1,3,102,0;2,\"1001,5;1002,3\"\n" +
                "102,100,2,2,Red+,0,-1,20,-1,3,-1,2,\"1001,8\"\n" +
                "100,100,0,9,Seed,0,-1,0,-1,3,101,,\n";

            // The table is shared by the whole process: keep what a boot may have loaded.
            Dictionary<int, BallSaticVO> saved = new Dictionary<int, BallSaticVO>(StaticDataModel.mStaticBallDic);
            try
            {
                RuleFacade.WithModel<StaticDataModel>((model, log) =>
                {
                    BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    Dictionary<string, CSVReader> csvs = (Dictionary<string, CSVReader>)typeof(StaticDataModel)
                        .GetField("m_dictCSVs", flags).GetValue(model);
                    csvs["ball"] = new CSVReader("ball", new TextAsset(text));
                    typeof(StaticDataModel).GetMethod("parseBallCSV", flags).Invoke(model, null);

                    Dictionary<int, BallSaticVO> dic = StaticDataModel.mStaticBallDic;
                    Assert.Equal(new[] { 100, 101, 102 }, new SortedSet<int>(dic.Keys));
                    BallSaticVO red = dic[101];
                    Assert.Equal("Red", red.name);
                    Assert.Equal(50L, red.cost);
                    Assert.Equal(102, red.nextId);
                    Assert.Equal(new List<int> { 0, 2 }, red.drop);
                    Assert.Equal(5, red.requireDic[1001]);
                    Assert.Equal(3, red.requireDic[1002]);
                    Assert.Equal(-1, dic[102].nextId);
                    Assert.Empty(dic[100].drop);
                    Assert.Empty(dic[100].requireDic);
                    // Family of baseId 100: the lowest star is 100, the highest 102 with star 2; star 0
                    // shows no picture, so 101 shows picture 1 and 102 pictures 1 and 2.
                    Assert.Equal(100, red.baseIdMinId);
                    Assert.Equal(102, red.baseIdMaxId);
                    Assert.Equal(2, red.maxStar);
                    Assert.Equal(new List<int> { 1 }, red.battleCanShowPicIds);
                    Assert.Equal(new List<int> { 1, 2 }, dic[102].battleCanShowPicIds);
                });
            }
            finally
            {
                StaticDataModel.mStaticBallDic.Clear();
                foreach (KeyValuePair<int, BallSaticVO> pair in saved)
                {
                    StaticDataModel.mStaticBallDic.Add(pair.Key, pair.Value);
                }
            }
        }
    }
}
