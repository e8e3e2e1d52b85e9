/*
 * Checks the shared utilities the pages rest on: text encoding and splitting, input validation,
 * setting and message lookup, the step cycle of BizWorkFlow, recurring dates, DataCache's events
 * and size limit, client address detection, image loading and zipping. Most tests call a static
 * helper with chosen inputs and compare the result. Tests that touch files use a uniquely named
 * temp path and remove it in finally, and the cache event test unsubscribes its handlers the same
 * way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Data;
using SYLAREL.Graph;
using SYLAREL.IO;
using SYLAREL.UI;
using Tests.Web;
using Xunit;

namespace Tests.Core
{
    /// <summary>The rules of SYLAREL that the pages rest on.</summary>
    public class CoreRulesTests
    {
        [Fact]
        public void StringEncodeIsHtmlEncodingAndDecodeReversesIt()
        {
            // The raw text holds each character that HTML encoding changes, plus non-ASCII text,
            // which passes through as it is.
            string raw = "<b>O'Brien & \"co\"</b> 日本語";
            string encoded = StringUtility.StringEncode(raw);
            Assert.Equal("&lt;b&gt;O&#39;Brien &amp; &quot;co&quot;&lt;/b&gt; 日本語", encoded);
            Assert.Equal(raw, StringUtility.StringDecode(encoded));
        }

        [Fact]
        public void SpiltStringKeepsEmptyPartsAndCountSomeStringCountsWithoutOverlap()
        {
            // Two separators in a row give an empty part between them, and that part is kept.
            Assert.Equal(new[] { "a", "", "b" }, StringUtility.SpiltString("a--b", "-"));
            // Counting resumes after each match, so "-1" is found three times, while "aaa" holds
            // only one "aa" because the overlapping second one is skipped.
            Assert.Equal(3, StringUtility.CountSomeString("-2/-1/-1/-1", "-1"));
            Assert.Equal(1, StringUtility.CountSomeString("aaa", "aa"));
        }

        [Fact]
        public void ValidateIntegerTakesEmptyOnlyWhenAllowed()
        {
            // The second argument allows an empty value; without it, null fails.
            Assert.True(Validate.ValidateInteger(null, true));
            Assert.False(Validate.ValidateInteger(null));
            Assert.False(Validate.ValidateInteger("12a", true));
            Assert.True(Validate.ValidateInteger("-12"));
            Assert.True(Validate.ValidateBoolean("True"));
            Assert.False(Validate.ValidateBoolean("yes"));
            // An empty string fails the required check, and "a@b" is refused while a dotted domain
            // passes.
            Assert.False(Validate.ValidataRequired(""));
            Assert.True(Validate.ValidataEmail("a.b@example.co.jp"));
            Assert.False(Validate.ValidataEmail("a@b"));
        }

        /// <summary>
        /// NaturialNumber rejects 0 and takes 12, and Date takes year/month/day with slashes but
        /// refuses day first.
        /// </summary>
        [Theory]
        [InlineData("abc", ControlValidateMode.FreeInput, true)]
        [InlineData("ab1", ControlValidateMode.Alpha, false)]
        [InlineData("0", ControlValidateMode.NaturialNumber, false)]
        [InlineData("12", ControlValidateMode.NaturialNumber, true)]
        [InlineData("-3.5", ControlValidateMode.Numerical, true)]
        [InlineData("2026/12/14", ControlValidateMode.Date, true)]
        [InlineData("14/12/2026", ControlValidateMode.Date, false)]
        [InlineData("x@y", ControlValidateMode.Email, false)]
        public void ValidationByModeGivesAMessageOnlyWhenItFails(string value, ControlValidateMode mode, bool passed)
        {
            // ErrorMessage is filled exactly when the check fails.
            ValidateResult result = Validate.Validation(value, mode);
            Assert.Equal(passed, result.IsPassed);
            Assert.Equal(passed, string.IsNullOrEmpty(result.ErrorMessage));
        }

        [Fact]
        public void SettingListValuesAreSplitOnSemicolonsSkippingEmptyParts()
        {
            // The keys come from the tests' settings. Empty parts are dropped, and an unknown key
            // gives an empty list rather than null or an exception.
            Assert.Equal(new List<string> { "Admin", "Members", "Guests" }, SettingManager.GetListValue("GroupList"));
            Assert.Equal(new List<string> { "Admin" }, SettingManager.GetListValue("SingleGroup"));
            Assert.Empty(SettingManager.GetListValue("NoSuchKey"));
        }

        [Fact]
        public void MessageManagerReadsMessageFilesByPrefixAndFillsArguments()
        {
            // Arguments fill the message's placeholders in order, and an unknown id throws
            // SylarelException.
            Assert.Equal("Hello Ann, you have 3 messages.", MessageManager.GetValue("TestD0001", "Ann", "3"));
            Assert.Equal("The request is not valid.", MessageManager.GetValue("AdminE0002"));
            Assert.Throws<SylarelException>(() => MessageManager.GetValue("NoSuchId"));
        }

        private enum Steps { Init = 0, First = 1, Second = 2, Third = 3 }

        private class Flow : BizWorkFlow<Steps>
        {
            public override void BeforeMustOperation(object obj) { }
        }

        [Fact]
        public void BizWorkFlowStepsThroughItsStatesAndWrapsToTheFirst()
        {
            Flow flow = new Flow();
            int changes = 0;
            flow.AfterChangeWorkFlowState += () => changes++;
            Assert.Equal(Steps.Init, flow.CurrentStep);
            // StandBy moves the flow from Init to First.
            flow.StandBy();
            Assert.Equal(Steps.First, flow.CurrentStep);
            flow.GoToNextOperation();
            flow.GoToNextOperation();
            Assert.Equal(Steps.Third, flow.CurrentStep);
            // From the last step the flow wraps to First, not to Init.
            flow.GoToNextOperation();
            Assert.Equal(Steps.First, flow.CurrentStep);
            // There are three changes for the three GoToNextOperation calls, so StandBy does not
            // raise the event.
            Assert.Equal(3, changes);
        }

        [Fact]
        public void CycleDatetimeParsesMonthDayWeekAndWeekday()
        {
            // The parts are month/day/week/weekday, with -1 for any. "12/25" matches only 25
            // December, and ToString gives back the same text.
            CycleDatetime christmas = CycleDatetime.Parse("12/25/-1/-1");
            Assert.True(christmas.Compare(new DateTime(2026, 12, 25)));
            Assert.False(christmas.Compare(new DateTime(2026, 12, 24)));
            Assert.Equal("12/25/-1/-1", christmas.ToString());

            // every Sunday: weekday 7 in the Monday-first numbering
            CycleDatetime sunday = CycleDatetime.Parse("-1/-1/0/7");
            // 13 December 2026 is a Sunday and the 14th a Monday, so weekday 7 is Sunday and 1 is
            // Monday.
            Assert.True(sunday.Compare(new DateTime(2026, 12, 13)));
            Assert.False(sunday.Compare(new DateTime(2026, 12, 14)));
            // Tuesday of the second week
            Assert.True(CycleDatetime.Compare(new DateTime(2026, 12, 8), CycleDatetime.Parse("-1/-1/2/2")));
            // the weekday holds with or without a week, for the instance as for the static Compare
            foreach (string cycle in new[] { "-1/-1/2/2", "12/-1/-1/2" })
            {
                // 8 December 2026 is a Tuesday and the 9th a Wednesday. With a week or a month
                // also set, the weekday still decides the match.
                CycleDatetime tuesdays = CycleDatetime.Parse(cycle);
                Assert.True(tuesdays.Compare(new DateTime(2026, 12, 8)));
                Assert.False(tuesdays.Compare(new DateTime(2026, 12, 9)));
                Assert.False(CycleDatetime.Compare(new DateTime(2026, 12, 9), tuesdays));
            }

            // ParseListFormat splits on semicolons, giving one CycleDatetime per part.
            Assert.Equal(2, CycleDatetime.ParseListFormat("1/1/-1/-1;5/5/-1/-1").Count);
            // The initial value, a week without a weekday and an empty string are all refused.
            Assert.Throws<SylarelException>(() => CycleDatetime.Parse(CycleDatetime.InitStringValue));
            Assert.Throws<SylarelException>(() => CycleDatetime.Parse("-1/-1/2/-1"));
            Assert.Throws<SylarelException>(() => CycleDatetime.Parse(""));
        }

        [Fact]
        public void DataCacheTellsAnAdditionFromAnUpdate()
        {
            // A fresh key, with handlers that skip every other key, keeps other cache users out of
            // told.
            string key = Guid.NewGuid().ToString("N");
            List<string> told = new List<string>();
            DataCache.DataCacheHandle added = (k, value) => { if (k == key) told.Add("added " + value); };
            DataCache.DataCacheHandle updated = (k, value) => { if (k == key) told.Add("updated " + value); };
            DataCache.OnDataAppendCache += added;
            DataCache.OnDataUpdateCache += updated;
            try
            {
                // The first store of a key raises the append event and the second raises the
                // update event; the second value is the one kept.
                DataCache.CacheData(key, "first");
                DataCache.CacheData(key, "second");
                Assert.Equal(new[] { "added first", "updated second" }, told);
                Assert.Equal("second", DataCache.GetCacheData(key));
            }
            finally
            {
                // The events are static, so the handlers are removed even when an assertion fails.
                DataCache.OnDataAppendCache -= added;
                DataCache.OnDataUpdateCache -= updated;
            }
        }

        [Fact]
        public void DataCacheKeepsItsCountOfKeysDroppingTheOldestAlsoAfterAClear()
        {
            // DataCacheCount is 100 in the tests' settings
            for (int round = 0; round < 2; round++)
            {
                // 101 keys, count0 to count100, go into a cache of 100. count0, the first stored,
                // is dropped while count1 and count100 remain, and the second round shows the same
                // limit after Clear.
                for (int i = 0; i <= 100; i++)
                    DataCache.CacheData("count" + i, i);
                Assert.Null(DataCache.GetCacheData("count0"));
                Assert.Equal(1, DataCache.GetCacheData("count1"));
                Assert.Equal(100, DataCache.GetCacheData("count100"));
                DataCache.Clear();
            }
        }

        /// <summary>A request that came through proxies, which name the addresses it passed in X-Forwarded-For.</summary>
        private class ForwardedRequest : TestRequest
        {
            private readonly string forwardedFor_;

            public ForwardedRequest(string forwardedFor) : base("/Default.aspx") { forwardedFor_ = forwardedFor; }

            /// <summary>
            /// The header is returned as the request's only unknown header, which is where
            /// ClientInfo reads X-Forwarded-For from.
            /// </summary>
            public override string[][] GetUnknownRequestHeaders() { return new[] { new[] { "X-Forwarded-For", forwardedFor_ } }; }
        }

        [Theory]
        [InlineData("10.0.0.1, 203.0.113.7", "203.0.113.7")]
        [InlineData("10.0.0.1, 192.168.0.5", "127.0.0.1")]
        public void TheClientAddressIsTheFirstPublicForwardedOneElseTheRemoteAddress(string forwardedFor, string address)
        {
            new ForwardedRequest(forwardedFor);
            Assert.Equal(address, new ClientInfo().IPAddress);
        }

        [Fact]
        public void ToImageGivesTheImageAtTheAskedSizeReadyToSave()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bmp");
            try
            {
                using (Bitmap source = new Bitmap(40, 20))
                {
                    using (Graphics graph = Graphics.FromImage(source))
                        graph.Clear(Color.Red);
                    source.Save(file, ImageFormat.Bmp);
                }
                // The solid red 40 by 20 bitmap is scaled to 20 by 10, so the centre pixel must
                // still be red.
                using (Image image = ImageIO.ToImage(file, 20, 10))
                {
                    Assert.Equal(new Size(20, 10), image.Size);
                    Assert.Equal(Color.Red.ToArgb(), ((Bitmap)image).GetPixel(10, 5).ToArgb());
                    // Saving to a stream as PNG shows the returned image can be written out.
                    image.Save(new MemoryStream(), ImageFormat.Png);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Extensions match regardless of case, and both tif and tiff count.
        /// </summary>
        [Theory]
        [InlineData("scan.tif", true)]
        [InlineData("SCAN.TIFF", true)]
        [InlineData("favicon.ico", true)]
        [InlineData("photo.jpg", true)]
        [InlineData("notes.txt", false)]
        public void IsImageTakesTheExtensionsOfTheListedFormats(string file, bool image)
        {
            Assert.Equal(image, ImageIO.IsImage(file));
        }

        [Fact]
        public void ZipLibCompressesFilesThatReadBackUnchanged()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.log"), zip = Path.Combine(dir, "out.zip");
                File.WriteAllText(a, "first file");
                File.WriteAllBytes(b, new byte[] { 0, 1, 2, 255 });
                // Entries are named by file name alone, without the directory, as the lookups by
                // "a.txt" and "b.log" show.
                ZipLib.Compression(zip, new List<string> { a, b });

                Dictionary<string, byte[]> read = new Dictionary<string, byte[]>();
                using (ZipInputStream input = new ZipInputStream(File.OpenRead(zip)))
                {
                    ZipEntry entry;
                    while ((entry = input.GetNextEntry()) != null)
                    {
                        MemoryStream data = new MemoryStream();
                        // Each entry's bytes are copied out so binary content, including 0 and
                        // 255, compares exactly.
                        input.CopyTo(data);
                        read[entry.Name] = data.ToArray();
                    }
                }
                Assert.Equal(File.ReadAllBytes(a), read["a.txt"]);
                Assert.Equal(File.ReadAllBytes(b), read["b.log"]);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
