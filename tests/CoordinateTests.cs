using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    /// <summary>
    /// The coordinate rules the screens rest on. Reference values from PROJ (JGD2011, EPSG:6668 to
    /// the plane zones EPSG:6670 and EPSG:6677).
    /// </summary>
    public class CoordinateTests
    {
        /// <summary>
        /// Latitude/longitude to plane X (north) and Y (east) in the site's zone, in the RTK screen,
        /// the coordinate screen and the data screen alike, and back; a zone's origin is X = Y = 0.
        /// </summary>
        [Fact]
        public void PlaneCoordinatesConvertBothWaysInTheZone()
        {
            Site("coord");
            Realmonitor real = Open<Realmonitor>();
            Zahyou zahyou = new Zahyou();
            Data data = new Data();
            foreach (Form f in new Form[] { real, zahyou, data })
            {
                Assert.Equal(11096.9408, (double)Call(f, "BLXY", "X", 36.1, 139.9, 9u), 4);
                Assert.Equal(6002.7147, (double)Call(f, "BLXY", "Y", 36.1, 139.9, 9u), 4);
                Assert.Equal(55466.8138, (double)Call(f, "BLXY", "X", 33.5, 131.2, 2u), 4);
                Assert.Equal(18582.6652, (double)Call(f, "BLXY", "Y", 33.5, 131.2, 2u), 4);
                Assert.Equal(0, (double)Call(f, "BLXY", "Y", 36.0, 139 + 50 / 60.0, 9u), 4);
            }
            foreach (Form f in new Form[] { real, zahyou })
            {
                Assert.Equal(36.0090111804, (double)Call(f, "XYBL", "lat", 1000.0, 2000.0, 9u), 8);
                Assert.Equal(139.8555199548, (double)Call(f, "XYBL", "lon", 1000.0, 2000.0, 9u), 8);
                Assert.Equal(36.0, (double)Call(f, "XYBL", "lat", 0.0, 0.0, 9u), 8);
                Assert.Equal(139 + 50 / 60.0, (double)Call(f, "XYBL", "lon", 0.0, 0.0, 9u), 8);
            }
            Discard(real);
            zahyou.Dispose();
            data.Dispose();
        }

        /// <summary>
        /// Degrees packed as dddmmss.ss and as dddmm.mm (NMEA) and unpacked again; the printouts
        /// write degrees as d°m′s″.
        /// </summary>
        [Fact]
        public void DegreesPackAndUnpack()
        {
            Site("coord");
            Realmonitor real = Open<Realmonitor>();
            Zahyou zahyou = new Zahyou();
            Data data = new Data();
            foreach (Form f in new Form[] { real, zahyou })
            {
                Assert.Equal(353045.0, (double)Call(f, "DDTo", "dDDmmss.ss", 35.5125), 6);
                Assert.Equal(35.5125, (double)Call(f, "DDmmssTodd", 353045.0), 9);
                Assert.Equal(3530.75, (double)Call(f, "DDTo", "dDDmm.mm", 35.5125), 6);
                Assert.Equal(35.5125, (double)Call(f, "DDmmmmTodd", 3530.75), 9);
            }
            string printed = (string)Call(data, "DDTo", 35.5125);
            Discard(real);
            zahyou.Dispose();
            data.Dispose();

            Assert.Equal("35°30′45.00000″", printed);
        }

        /// <summary>
        /// The RTK screen loads the geoid grid of config/*.asc (or of a folder under it) when it
        /// opens, rows of 1201 heights each, and interpolates between the four heights around a
        /// point; where all four are missing (999.0000) it gives 5000, its mark for outside the grid.
        /// </summary>
        [Theory]
        [InlineData("config/h6test.asc", false)]
        [InlineData("config/h6test.asc", true)]
        [InlineData("config/geoid/h6test.asc", false)]
        public void GeoidGridIsLoadedAndInterpolated(string file, bool lastColumn)
        {
            Site("coord");
            string grid = Root + file;
            Directory.CreateDirectory(Path.GetDirectoryName(grid));
            WriteGrid(grid, lastColumn);
            try
            {
                Realmonitor real = Open<Realmonitor>();
                double inside = (double)Call(real, "GeoidZ", 36 + 0.25 / 60, 139.5 + 0.2 * 0.025);
                double outside = (double)Call(real, "GeoidZ", 36 + 0.25 / 60, 139.5 + 5.5 * 0.025);
                string loaded = (string)Call(real, "Geoid");
                Discard(real);

                Assert.Equal(40.14, inside, 6);
                Assert.Equal(5000, outside);
                Assert.Equal("h6test.asc", loaded);
            }
            finally { File.Delete(grid); }
        }

        /// <summary>The point number and name step up or down after a record, keeping their width.</summary>
        [Fact]
        public void NumbersCountUpAndDown()
        {
            Site("coord");
            Realmonitor real = Open<Realmonitor>();
            string[] counted =
            {
                (string)Call(real, "Strcountupdw", "P009", 1), (string)Call(real, "Strcountupdw", "A99", 1),
                (string)Call(real, "Strcountupdw", "P010", -1), (string)Call(real, "Strcountupdw", "P000", -1),
                (string)Call(real, "Strcountupdw", "基準", 1),
            };
            Discard(real);

            Assert.Equal(new[] { "P010", "A100", "P009", "P000", "基準" }, counted);
        }

        /// <summary>
        /// Guidance from each GGA position: to a point, how far south/north, west/east and down/up;
        /// along a line from a start point to a direction point, how far right/left onto the line
        /// and how far along it.
        /// </summary>
        [Fact]
        public void GuidanceGivesOffsetsAndDirections()
        {
            Site("coord");
            Realmonitor real = Open<Realmonitor>();
            const string gga = "$GNGGA,012345.00,3606.0000,N,13954.0000,E,4,12,0.8,10.000,M,40.000,M,1.0,0000*5F";
            Call(real, "NMEAgga", gga);
            double x = (double)Get(real, "NMEAGGA_x"), y = (double)Get(real, "NMEAGGA_y"), height = (double)Get(real, "NMEAGGA_h");
            Set(real, "ANT_isou", 1.5);
            Set(real, "yuudou_kitenn", true);
            Guide(real, gga, x - 0.12, y + 0.05, 47.0);
            string[] toPoint = Labels(real);
            Guide(real, gga, x + 0.3, y - 0.4, 49.0);
            string[] toPointBack = Labels(real);
            Set(real, "yuudou_kitenn", false);
            Set(real, "yuudou_houkou", true);
            Set(real, "houkouyuudou_houkou_x", x + 7.0);
            Set(real, "houkouyuudou_houkou_y", y + 2.0);
            Guide(real, gga, x - 3.0, y + 2.0, 48.75);
            string[] toLine = Labels(real);
            Discard(real);

            Assert.Equal(11096.9408, x, 4);
            Assert.Equal(50.0, height, 6);
            Assert.Equal(new[] { "南↓ 0.120(m)\n", "東→ 0.050(m)\n", "下↓ 1.500(m)\n" }, toPoint);
            Assert.Equal(new[] { "北↑ 0.300(m)\n", "西← 0.400(m)\n", "上↑ 0.500(m)\n" }, toPointBack);
            Assert.Equal(new[] { " 2.000(m)<線上まで 右→ >\n", " 3.000(m)<基点←目標>\n", " 0.250(m)<  上↑  >\n" }, toLine);
        }

        static void Guide(Realmonitor real, string gga, double x, double y, double h)
        {
            Set(real, "houkouyuudou_kiten_x", x);
            Set(real, "houkouyuudou_kiten_y", y);
            Set(real, "houkouyuudou_kiten_h", h);
            Call(real, "NMEAgga", gga);
        }

        static string[] Labels(Realmonitor real)
        {
            return new[] { "LAB_yuudou1", "LAB_yuudou2", "LAB_yuudou3" }.Select(n => Control<Label>(real, n).Text).ToArray();
        }

        /// <summary>
        /// A geoid grid as Geoid() reads it: a header, then 28 fixed-width heights a line; the
        /// first row's last height (column 1200) is given or missing.
        /// </summary>
        static void WriteGrid(string path, bool lastColumn)
        {
            StringBuilder text = new StringBuilder("  36.00000 139.50000 0.016667 0.025000 1801 1201 1 test\r\n");
            string[] values = new string[2 * 1201];
            for (int i = 0; i < values.Length; i++) values[i] = "999.0000";
            values[0] = " 40.0000"; values[1] = " 40.2000"; values[1201] = " 40.4000"; values[1202] = " 40.6000";
            if (lastColumn) values[1200] = " 41.0000";
            int lines = 1;
            for (int i = 0; lines <= 10001; i += 28, lines++)
            {
                string[] row = Enumerable.Range(i, 28).Select(k => k < values.Length ? values[k] : "        ").ToArray();
                text.Append(" " + string.Join(" ", row) + "\r\n");
            }
            File.WriteAllText(path, text.ToString(), Sjis);
        }
    }
}
