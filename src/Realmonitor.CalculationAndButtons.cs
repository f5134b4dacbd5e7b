/*
 * Holds the form's plane geometry and coordinate conversions together with its small button
 * handlers. The Cal_* helpers work on plane points, and Cal_hanare and Cal_hanareL are built on
 * Cal_houkou and Cal_kyori. Genten supplies a zone origin that BLXY and XYBL use to convert
 * between latitude/longitude and plane coordinates, while BLXYZ and XYZBLH convert to and from
 * Cartesian X/Y/Z; all four conversions read the shared BLXYZ_* fields. Geoid loads a grid file
 * into gmesh and the geoid_* fields, which GeoidZ then interpolates, so Geoid must succeed before
 * GeoidZ can return grid values. The remaining handlers step combo boxes, nudge the antenna height
 * text and change the map scale.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TALRENIA
{
	public partial class Realmonitor : Form
	{
		private void Response_LAB_coment(string text)
		{
			// Called from worker threads as well as the UI thread; off the UI thread it re-posts
			// itself with BeginInvoke, which returns before the label has changed.
			if (LAB_coment.InvokeRequired)
			{
				SetTextCallback method = Response_LAB_coment;
				BeginInvoke(method, text);
			}
			else
			{
				LAB_coment.Text = text + "\n";
			}
		}

		/// <summary>
		/// Returns "L" or "R" for the side of point 3 relative to the directed line from point 1 to
		/// point 2. Both angles are measured with Atan2(dx, dy), so 0 points along +y and 90 along
		/// +x. Example with the line (0,0)-&gt;(0,1), whose angle is 0: the point (1,0) gives 90,
		/// so "L"; the point (-1,0) gives 270, which is reduced to -90, so "R".
		/// </summary>
		protected string Cal_sayuu(double x1, double y1, double x2, double y2, double x3, double y3)
		{
			double dx2 = x2 - x1;
			double dy2 = y2 - y1;
			double lineAngle = Math.Atan2(dx2, dy2) / Math.PI * 180.0;
			if (lineAngle < 0.0)
			{
				lineAngle += 360.0;
			}
			double dx3 = x3 - x1;
			double dy3 = y3 - y1;
			double pointAngle = Math.Atan2(dx3, dy3) / Math.PI * 180.0;
			if (pointAngle < 0.0)
			{
				pointAngle += 360.0;
			}
			// The difference is folded into -180..180. A point exactly on the line ahead gives 0
			// and returns "R", while one directly behind gives 180 and returns "L".
			double diff = pointAngle - lineAngle;
			if (diff < -180.0)
			{
				diff += 360.0;
			}
			if (diff > 180.0)
			{
				diff -= 360.0;
			}
			if (diff > 0.0)
			{
				return "L";
			}
			return "R";
		}

		/// <summary>
		/// Plain Euclidean distance; the order of the two points does not matter.
		/// </summary>
		protected double Cal_kyori(double x1, double y1, double x2, double y2)
		{
			double dx = x1 - x2;
			double dy = y1 - y2;
			return Math.Sqrt(Math.Pow(dx, 2.0) + Math.Pow(dy, 2.0));
		}

		/// <summary>
		/// Bearing in degrees (0..360) from point 1 to point 2, measured from +y toward +x,
		/// matching the convention of Cal_sayuu. Identical points return 0.
		/// </summary>
		protected double Cal_houkou(double x1, double y1, double x2, double y2)
		{
			double houkou = 0.0;
			if (x1 == x2 && y1 == y2)
			{
				return houkou;
			}
			double dx = x2 - x1;
			double dy = y2 - y1;
			// When dy is 0 the division gives an infinity and Atan returns ±90, which the steps
			// below turn into 90 or 270.
			houkou = Math.Atan(dx / dy) / Math.PI * 180.0;
			// Atan only covers -90..90, so the quadrant is restored from the sign of dy. For dx=1,
			// dy=1: 45+360=405, reduced to 45. For dx=1, dy=-1: -45+180=135.
			if (dy >= 0.0)
			{
				houkou += 360.0;
			}
			else
			{
				houkou += 180.0;
			}
			if (houkou >= 360.0)
			{
				houkou -= 360.0;
			}
			else if (houkou < 0.0)
			{
				houkou += 360.0;
			}
			return houkou;
		}

		/// <summary>
		/// Perpendicular distance of point 3 from the line through points 1 and 2. cos(90 - angle)
		/// equals sin(angle), and because angle is folded into 0..180 the result is never negative,
		/// so it does not tell which side the point is on (Cal_sayuu does). Example: line bearing 0
		/// and point (3,4) from point 1: angle about 36.87, distance 5, result 3.
		/// </summary>
		protected double Cal_hanare(double x1, double y1, double x2, double y2, double x3, double y3)
		{
			double lineAngle = Cal_houkou(x1, y1, x2, y2);
			double pointAngle = Cal_houkou(x1, y1, x3, y3);
			double yy_kyori = Cal_kyori(x1, y1, x3, y3);
			double angle = pointAngle - lineAngle;
			if (angle < 0.0)
			{
				angle += 360.0;
			}
			if (angle > 180.0)
			{
				angle = 360.0 - angle;
			}
			return Math.Cos((90.0 - angle) * Math.PI / 180.0) * yy_kyori;
		}

		/// <summary>
		/// Distance of point 3 along the line from point 1. sin(90 - angle) equals cos(angle), so
		/// it becomes negative once the point lies more than 90 degrees off the line, i.e. behind
		/// point 1. With the same (3,4) example the result is 4.
		/// </summary>
		protected double Cal_hanareL(double x1, double y1, double x2, double y2, double x3, double y3)
		{
			double lineAngle = Cal_houkou(x1, y1, x2, y2);
			double pointAngle = Cal_houkou(x1, y1, x3, y3);
			double yy_kyori = Cal_kyori(x1, y1, x3, y3);
			double angle = pointAngle - lineAngle;
			if (angle < 0.0)
			{
				angle += 360.0;
			}
			if (angle > 180.0)
			{
				angle = 360.0 - angle;
			}
			return Math.Sin((90.0 - angle) * Math.PI / 180.0) * yy_kyori;
		}

		/// <summary>
		/// Takes an NMEA-style time "HHMMSS.ss" (at least 9 characters, otherwise Substring throws)
		/// and shifts the hour by 9, wrapping at 24. Example: "203015.00" gives 29, then 5, and
		/// returns "5:30:15.00". The hour loses any leading zero because it is rebuilt from an int.
		/// </summary>
		private string NMEA_utcp(string txt)
		{
			int hour = int.Parse(txt.Substring(0, 2)) + 9;
			if (hour >= 24)
			{
				hour -= 24;
			}
			return hour + ":" + txt.Substring(2, 2) + ":" + txt.Substring(4, 5);
		}

		/// <summary>
		/// Same layout as NMEA_utcp without the hour shift: "093015.00" returns "9:30:15.00".
		/// </summary>
		private string NMEA_utcToutc(string txt)
		{
			int hour = int.Parse(txt.Substring(0, 2));
			return hour + ":" + txt.Substring(2, 2) + ":" + txt.Substring(4, 5);
		}

		/// <summary>
		/// Packs decimal degrees into the format named by tani. Example 35.5: "dDDmmss.ss" gives
		/// d=35, m=30, s=0, so 353000; "dDDmm.mm" gives 3530; "ddd.dd" returns it unchanged. Any
		/// other tani returns 0.
		/// </summary>
		private double DDTo(string tani, double nyuuryoku)
		{
			double syuturyoku = 0.0;
			switch (tani)
			{
			case "dDDmmss.ss":
			{
				double d = Math.Floor(nyuuryoku);
				double m = Math.Floor((nyuuryoku - d) * 60.0);
				double s = (nyuuryoku - d - m / 60.0) * 60.0 * 60.0;
				syuturyoku = d * 10000.0 + m * 100.0 + s;
				break;
			}
			case "dDDmm.mm":
			{
				double d = Math.Floor(nyuuryoku);
				double m = (nyuuryoku - d) * 60.0;
				syuturyoku = d * 100.0 + m;
				break;
			}
			case "ddd.dd":
				syuturyoku = nyuuryoku;
				break;
			}
			return syuturyoku;
		}

		/// <summary>
		/// Inverse of the "dDDmmss.ss" packing: 353000 gives d=35, m=30, s=0, so 35.5.
		/// </summary>
		private double DDmmssTodd(double nyuuryoku)
		{
			double d = Math.Floor(nyuuryoku / 10000.0);
			double m = Math.Floor((nyuuryoku / 10000.0 - d) * 100.0);
			double s = nyuuryoku - d * 10000.0 - m * 100.0;
			return d + m / 60.0 + s / 60.0 / 60.0;
		}

		/// <summary>
		/// Inverse of the "dDDmm.mm" packing: 3530 gives d=35 and m=30, so 35.5.
		/// </summary>
		private double DDmmmmTodd(double nyuuryoku)
		{
			double d = Math.Floor(nyuuryoku / 100.0);
			double m = (nyuuryoku / 100.0 - d) * 100.0;
			return d + m / 60.0;
		}

		/// <summary>
		/// Lookup of a zone origin in degrees for zkei 1 to 19. Any other zkei leaves both values
		/// at 0. syurui picks latitude or longitude in three spellings each; any other value
		/// returns 0.
		/// </summary>
		private double Genten(uint zkei, string syurui)
		{
			double num = 0.0;
			double num2 = 0.0;
			switch (zkei)
			{
			case 1u:
				num = 33.0;
				num2 = 129.5;
				break;
			case 2u:
				num = 33.0;
				num2 = 131.0;
				break;
			case 3u:
				num = 36.0;
				num2 = 132.16666666666666;
				break;
			case 4u:
				num = 33.0;
				num2 = 133.5;
				break;
			case 5u:
				num = 36.0;
				num2 = 134.33333333333334;
				break;
			case 6u:
				num = 36.0;
				num2 = 136.0;
				break;
			case 7u:
				num = 36.0;
				num2 = 137.16666666666666;
				break;
			case 8u:
				num = 36.0;
				num2 = 138.5;
				break;
			case 9u:
				num = 36.0;
				num2 = 139.83333333333334;
				break;
			case 10u:
				num = 40.0;
				num2 = 140.83333333333334;
				break;
			case 11u:
				num = 44.0;
				num2 = 140.25;
				break;
			case 12u:
				num = 44.0;
				num2 = 142.25;
				break;
			case 13u:
				num = 44.0;
				num2 = 144.25;
				break;
			case 14u:
				num = 26.0;
				num2 = 142.0;
				break;
			case 15u:
				num = 26.0;
				num2 = 127.5;
				break;
			case 16u:
				num = 26.0;
				num2 = 124.0;
				break;
			case 17u:
				num = 26.0;
				num2 = 131.0;
				break;
			case 18u:
				num = 20.0;
				num2 = 136.0;
				break;
			case 19u:
				num = 26.0;
				num2 = 154.0;
				break;
			}
			double result = 0.0;
			if (syurui == "lon" | syurui == "LON" | syurui == "Lon")
			{
				result = num2;
			}
			else if (syurui == "lat" | syurui == "LAT" | syurui == "Lat")
			{
				result = num;
			}
			return result;
		}

		/// <summary>
		/// Converts latitude/longitude in degrees to a plane coordinate of zone zkei. "X" (also
		/// lower-case or full-width) is the meridian-arc difference from the origin's latitude plus
		/// even-power terms in l, and "Y" is the odd-power series in l. The result is scaled by m0
		/// and rounded to 4 decimals (Round(10000·v)/10000). Any other XY returns 0.
		/// </summary>
		private double BLXY(string XY, double lat, double lon, uint zkei)
		{
			double genten_lat = Genten(zkei, "lat");
			double genten_lon = Genten(zkei, "lon");
			double radian_genten_1 = genten_lat * PI / 180.0;
			double radian_genten_2 = genten_lon * PI / 180.0;
			double radian_y = lat * PI / 180.0;
			double radian_x = lon * PI / 180.0;
			double W1 = Math.Sqrt(1.0 - Math.Pow(BLXYZ_e, 2.0) * Math.Pow(Math.Sin(radian_y), 2.0));
			double v = BLXYZ_a / W1;
			// Series coefficients in powers of e up to e^16. They build the meridian arc length in
			// daen_mx (from the equator to lat) and in Msb (to the zone origin's latitude).
			double m1 = 1.0 + 0.75 * Math.Pow(BLXYZ_e, 2.0) + 0.703125 * Math.Pow(BLXYZ_e, 4.0) + 0.68359375 * Math.Pow(BLXYZ_e, 6.0) + 0.67291259765625 * Math.Pow(BLXYZ_e, 8.0) + 0.6661834716796875 * Math.Pow(BLXYZ_e, 10.0) + 0.6615571975708008 * Math.Pow(BLXYZ_e, 12.0) + 0.65818190574646 * Math.Pow(BLXYZ_e, 14.0) + 0.6556108826771379 * Math.Pow(BLXYZ_e, 16.0);
			double m2 = 0.75 * Math.Pow(BLXYZ_e, 2.0) + 0.9375 * Math.Pow(BLXYZ_e, 4.0) + 1.025390625 * Math.Pow(BLXYZ_e, 6.0) + 1.07666015625 * Math.Pow(BLXYZ_e, 8.0) + 1.1103057861328125 * Math.Pow(BLXYZ_e, 10.0) + 1.117053174221474 * Math.Pow(BLXYZ_e, 12.0) + 1.151818335056305 * Math.Pow(BLXYZ_e, 14.0) + 1.1655304580926895 * Math.Pow(BLXYZ_e, 16.0);
			double m4 = 0.234375 * Math.Pow(BLXYZ_e, 4.0) + 0.41015625 * Math.Pow(BLXYZ_e, 6.0) + 0.538330078125 * Math.Pow(BLXYZ_e, 8.0) + 0.63446044921875 * Math.Pow(BLXYZ_e, 10.0) + 0.7088112831115723 * Math.Pow(BLXYZ_e, 12.0) + 0.7678788900375366 * Math.Pow(BLXYZ_e, 14.0) + 0.8158713206648827 * Math.Pow(BLXYZ_e, 16.0);
			double m6 = 0.068359375 * Math.Pow(BLXYZ_e, 6.0) + 0.15380859375 * Math.Pow(BLXYZ_e, 8.0) + 0.23792266845703125 * Math.Pow(BLXYZ_e, 10.0) + 0.31502723693847656 * Math.Pow(BLXYZ_e, 12.0) + 0.3839394450187683 * Math.Pow(BLXYZ_e, 14.0) + 0.44502072036266327 * Math.Pow(BLXYZ_e, 16.0);
			double m8 = 0.01922607421875 * Math.Pow(BLXYZ_e, 8.0) + 0.0528717041015625 * Math.Pow(BLXYZ_e, 10.0) + 0.09450817108154297 * Math.Pow(BLXYZ_e, 12.0) + 0.13961434364318848 * Math.Pow(BLXYZ_e, 14.0) + 0.1854253001511097 * Math.Pow(BLXYZ_e, 16.0);
			double m10 = 0.00528717041015625 * Math.Pow(BLXYZ_e, 10.0) + 0.017183303833007812 * Math.Pow(BLXYZ_e, 12.0) + 0.03490358591079712 * Math.Pow(BLXYZ_e, 14.0) + 0.05705393850803375 * Math.Pow(BLXYZ_e, 16.0);
			double m12 = 0.0014319419860839844 * Math.Pow(BLXYZ_e, 12.0) + 0.005369782447814941 * Math.Pow(BLXYZ_e, 14.0) + 0.012225843966007233 * Math.Pow(BLXYZ_e, 16.0);
			double m14 = 0.00038355588912963867 * Math.Pow(BLXYZ_e, 14.0) + 0.0016301125288009644 * Math.Pow(BLXYZ_e, 16.0);
			double m16 = 0.00010188203305006027 * Math.Pow(BLXYZ_e, 16.0);
			double M = BLXYZ_a * (1.0 - Math.Pow(BLXYZ_e, 2.0)) * m1;
			double M1 = BLXYZ_a * (1.0 - Math.Pow(BLXYZ_e, 2.0)) * (0.0 - m2 / 2.0);
			double M2 = BLXYZ_a * (1.0 - Math.Pow(BLXYZ_e, 2.0)) * (m4 / 4.0);
			double M3 = BLXYZ_a * (1.0 - Math.Pow(BLXYZ_e, 2.0)) * (0.0 - m6 / 6.0);
			double M4 = BLXYZ_a * (1.0 - Math.Pow(BLXYZ_e, 2.0)) * (m8 / 8.0);
			double M5 = BLXYZ_a * (1.0 - Math.Pow(BLXYZ_e, 2.0)) * (0.0 - m10 / 10.0);
			double M6 = BLXYZ_a * (1.0 - Math.Pow(BLXYZ_e, 2.0)) * (m12 / 12.0);
			double M7 = BLXYZ_a * (1.0 - Math.Pow(BLXYZ_e, 2.0)) * (0.0 - m14 / 14.0);
			double M8 = BLXYZ_a * (1.0 - Math.Pow(BLXYZ_e, 2.0)) * (m16 / 16.0);
			double daen_mx = M * radian_y + M1 * Math.Sin(2.0 * radian_y) + M2 * Math.Sin(4.0 * radian_y) + M3 * Math.Sin(6.0 * radian_y) + M4 * Math.Sin(8.0 * radian_y) + M5 * Math.Sin(10.0 * radian_y) + M6 * Math.Sin(12.0 * radian_y) + M7 * Math.Sin(14.0 * radian_y) + M8 * Math.Sin(16.0 * radian_y);
			double Msb = M * radian_genten_1 + M1 * Math.Sin(2.0 * radian_genten_1) + M2 * Math.Sin(4.0 * radian_genten_1) + M3 * Math.Sin(6.0 * radian_genten_1) + M4 * Math.Sin(8.0 * radian_genten_1) + M5 * Math.Sin(10.0 * radian_genten_1) + M6 * Math.Sin(12.0 * radian_genten_1) + M7 * Math.Sin(14.0 * radian_genten_1) + M8 * Math.Sin(16.0 * radian_genten_1);
			// l is the longitude offset from the zone origin; X and Y both grow with it, so a
			// point on the origin's meridian has Y = 0 and X = daen_mx - Msb.
			double l = radian_x - radian_genten_2;
			double n2p = Math.Pow(BLXYZ_et, 2.0) * Math.Pow(Math.Cos(radian_y), 2.0);
			double tp = Math.Tan(radian_y);
			if (XY == "X" | XY == "x" | XY == "Ｘ" | XY == "ｘ")
			{
				double v1 = 0.5 * v * Math.Pow(Math.Cos(radian_y), 2.0) * tp * Math.Pow(l, 2.0);
				double v2 = 0.041666666666666664 * v * Math.Pow(Math.Cos(radian_y), 4.0) * tp * (5.0 - Math.Pow(tp, 2.0) + 9.0 * n2p + 4.0 * Math.Pow(n2p, 2.0)) * Math.Pow(l, 4.0);
				double v3 = 0.001388888888888889 * v * Math.Pow(Math.Cos(radian_y), 6.0) * tp * (61.0 - 58.0 * Math.Pow(tp, 2.0) + Math.Pow(tp, 4.0) + 270.0 * n2p - 330.0 * Math.Pow(tp, 2.0) * n2p) * Math.Pow(l, 6.0);
				double v4 = 2.48015873015873E-05 * v * Math.Pow(Math.Cos(radian_y), 8.0) * tp * (1385.0 - 3111.0 * Math.Pow(tp, 2.0) + 543.0 * Math.Pow(tp, 4.0) - Math.Pow(tp, 6.0)) * Math.Pow(l, 8.0);
				return Math.Round(10000.0 * (daen_mx - Msb + v1 + v2 + v3 + v4) * m0) / 10000.0;
			}
			if (XY == "Y" | XY == "y" | XY == "Ｙ" | XY == "ｙ")
			{
				double u1 = v * Math.Cos(radian_y) * l;
				double u2 = (0.0 - 0.16666666666666666) * v * Math.Pow(Math.Cos(radian_y), 3.0) * (-1.0 + Math.Pow(tp, 2.0) - n2p) * Math.Pow(l, 3.0);
				double u3 = (0.0 - 0.008333333333333333) * v * Math.Pow(Math.Cos(radian_y), 5.0) * (-5.0 + 18.0 * Math.Pow(tp, 2.0) - Math.Pow(tp, 4.0) - 14.0 * n2p + 58.0 * Math.Pow(tp, 2.0) * n2p) * Math.Pow(l, 5.0);
				double u4 = (0.0 - 0.0001984126984126984) * v * Math.Pow(Math.Cos(radian_y), 7.0) * (-61.0 + 479.0 * Math.Pow(tp, 2.0) - 179.0 * Math.Pow(tp, 4.0) + Math.Pow(tp, 6.0)) * Math.Pow(l, 7.0);
				return Math.Round(10000.0 * (u1 + u2 + u3 + u4) * m0) / 10000.0;
			}
			return 0.0;
		}

		/// <summary>
		/// Inverse of BLXY, returning degrees. The second argument is added to the origin's
		/// meridian arc (Soin), so it has to be the value BLXY returns for "X", and the third must
		/// be BLXY's "Y". latlon picks "lon" or "lat" in three spellings each; anything else
		/// returns 0.
		/// </summary>
		public double XYBL(string latlon, double Y, double X, uint zkei)
		{
			double genten_lat = Genten(zkei, "lat");
			double genten_lon = Genten(zkei, "lon");
			genten_lat = genten_lat * PI / 180.0;
			genten_lon = genten_lon * PI / 180.0;
			// n is derived from BLXYZ_dF alone as 1/(2·dF - 1), so a change to that field
			// changes every coefficient below.
			double n = 1.0 / (2.0 * BLXYZ_dF - 1.0);
			double[] A = new double[6];
			A[0] = 1.0 + Math.Pow(n, 2.0) / 4.0 + Math.Pow(n, 4.0) / 64.0;
			A[1] = -1.5 * (n - Math.Pow(n, 3.0) / 8.0 - Math.Pow(n, 5.0) / 64.0);
			A[2] = 0.9375 * (Math.Pow(n, 2.0) - Math.Pow(n, 4.0) / 4.0);
			A[3] = (0.0 - 0.7291666666666666) * (Math.Pow(n, 3.0) - 0.3125 * Math.Pow(n, 5.0));
			A[4] = 0.615234375 * Math.Pow(n, 4.0);
			A[5] = (0.0 - 0.54140625) * Math.Pow(n, 5.0);
			// A_global is the scaled rectifying radius; dividing by it turns the plane distances
			// into the normalized coordinates yonage and nagayose that the beta series expects.
			double A_global = m0 * BLXYZ_a / (1.0 + n) * A[0];
			double Soin = 0.0;
			for (int i = 1; i <= 5; i++)
			{
				Soin += A[i] * Math.Sin(2.0 * i * genten_lat);
			}
			Soin = m0 * BLXYZ_a / (1.0 + n) * (A[0] * genten_lat + Soin);
			double yonage = (Y + Soin) / A_global;
			double nagayose = X / A_global;
			double[] beta = new double[6];
			beta[1] = 0.5 * n - 2.0 / 3.0 * Math.Pow(n, 2.0) + 37.0 / 96.0 * Math.Pow(n, 3.0) - 1.0 / 360.0 * Math.Pow(n, 4.0) - 81.0 / 512.0 * Math.Pow(n, 5.0);
			beta[2] = 1.0 / 48.0 * Math.Pow(n, 2.0) + 1.0 / 15.0 * Math.Pow(n, 3.0) - 437.0 / 1440.0 * Math.Pow(n, 4.0) + 46.0 / 105.0 * Math.Pow(n, 5.0);
			beta[3] = 17.0 / 480.0 * Math.Pow(n, 3.0) - 37.0 / 840.0 * Math.Pow(n, 4.0) - 209.0 / 4480.0 * Math.Pow(n, 5.0);
			beta[4] = 4397.0 / 161280.0 * Math.Pow(n, 4.0) - 11.0 / 504.0 * Math.Pow(n, 5.0);
			beta[5] = 4583.0 / 161280.0 * Math.Pow(n, 5.0);
			double d = 0.0;
			double d2 = 0.0;
			for (int j = 1; j <= 5; j++)
			{
				d += beta[j] * Math.Sin(2.0 * j * yonage) * Math.Cosh(2.0 * j * nagayose);
				d2 += beta[j] * Math.Cos(2.0 * j * yonage) * Math.Sinh(2.0 * j * nagayose);
			}
			// sigma1 and zeta1 are the normalized coordinates with the beta series removed; kappa1
			// is then mapped to latitude through the gamma series, and the longitude offset comes
			// from atan(sinh(zeta1)/cos(sigma1)).
			double sigma1 = yonage - d;
			double zeta1 = nagayose - d2;
			double kappa1 = Math.Asin(Math.Sin(sigma1) / Math.Cosh(zeta1));
			double[] gamma = new double[7];
			gamma[1] = 2.0 * n - 2.0 / 3.0 * Math.Pow(n, 2.0) - 2.0 * Math.Pow(n, 3.0) + 116.0 / 45.0 * Math.Pow(n, 4.0) + 0.5777777777777777 * Math.Pow(n, 5.0) - 2854.0 / 675.0 * Math.Pow(n, 6.0);
			gamma[2] = 7.0 / 3.0 * Math.Pow(n, 2.0) - 1.6 * Math.Pow(n, 3.0) - 227.0 / 45.0 * Math.Pow(n, 4.0) + 2704.0 / 315.0 * Math.Pow(n, 5.0) + 2323.0 / 945.0 * Math.Pow(n, 6.0);
			gamma[3] = 56.0 / 15.0 * Math.Pow(n, 3.0) - 136.0 / 35.0 * Math.Pow(n, 4.0) - 1262.0 / 105.0 * Math.Pow(n, 5.0) + 73814.0 / 2835.0 * Math.Pow(n, 6.0);
			gamma[4] = 4279.0 / 630.0 * Math.Pow(n, 4.0) - 332.0 / 35.0 * Math.Pow(n, 5.0) - 399572.0 / 14175.0 * Math.Pow(n, 6.0);
			gamma[5] = 4174.0 / 315.0 * Math.Pow(n, 5.0) - 144838.0 / 6237.0 * Math.Pow(n, 6.0);
			gamma[6] = 601676.0 / 22275.0 * Math.Pow(n, 6.0);
			double lon_tmp = genten_lon + Math.Atan(Math.Sinh(zeta1) / Math.Cos(sigma1));
			double tate_tmp = kappa1;
			for (int k = 1; k <= 6; k++)
			{
				tate_tmp += gamma[k] * Math.Sin(2.0 * k * kappa1);
			}
			double lon = lon_tmp * 180.0 / PI;
			double lat = tate_tmp * 180.0 / PI;
			if (latlon == "lon" | latlon == "LON" | latlon == "Lon")
			{
				return lon;
			}
			if (latlon == "lat" | latlon == "LAT" | latlon == "Lat")
			{
				return lat;
			}
			return 0.0;
		}

		/// <summary>
		/// Converts latitude, longitude in degrees and a height daen into Cartesian X, Y or Z using
		/// the prime-vertical radius N. Z uses N·(1 - e²) instead of N. Any other selector returns
		/// 0.
		/// </summary>
		public double BLXYZ(string XYZ, double lat, double lon, double daen)
		{
			double radlat = lat * Math.PI / 180.0;
			double radlon = lon * Math.PI / 180.0;
			double W = Math.Sqrt(1.0 - Math.Pow(BLXYZ_e, 2.0) * Math.Pow(Math.Sin(radlat), 2.0));
			double N = BLXYZ_a / W;
			if (XYZ == "X" | XYZ == "x")
			{
				return (N + daen) * Math.Cos(radlat) * Math.Cos(radlon);
			}
			if (XYZ == "Y" | XYZ == "y")
			{
				return (N + daen) * Math.Cos(radlat) * Math.Sin(radlon);
			}
			if (XYZ == "Z" | XYZ == "z")
			{
				return (N * (1.0 - Math.Pow(BLXYZ_e, 2.0)) + daen) * Math.Sin(radlat);
			}
			return 0.0;
		}

		/// <summary>
		/// Inverse of BLXYZ. "lon" returns atan(Y/X) plus Math.PI, in degrees. Otherwise latitude
		/// is iterated from an initial guess until successive values differ by under 1e-12 radians;
		/// "h" then returns the height and any other type returns latitude in degrees. If the
		/// iteration does not converge within 10 passes the result is 0.
		/// </summary>
		private double XYZBLH(string type, double X, double Y, double Z)
		{
			if (type == "lon" | type == "Lon")
			{
				return (Math.Atan(Y / X) + Math.PI) * 180.0 / Math.PI;
			}
			double p = Math.Sqrt(Math.Pow(X, 2.0) + Math.Pow(Y, 2.0));
			double lat = Math.Atan(Z / (p * (1.0 - Math.Pow(BLXYZ_e, 2.0))));
			double W = Math.Sqrt(1.0 - Math.Pow(BLXYZ_e, 2.0) * Math.Pow(Math.Sin(lat), 2.0));
			double N = BLXYZ_a / W;
			for (int i = 1; i <= 10; i++)
			{
				double newLat = Math.Atan(Z / (p - Math.Pow(BLXYZ_e, 2.0) * N * Math.Cos(lat)));
				if (Math.Abs(lat - newLat) < Math.Pow(10.0, -12.0))
				{
					lat = newLat;
					W = Math.Sqrt(1.0 - Math.Pow(BLXYZ_e, 2.0) * Math.Pow(Math.Sin(lat), 2.0));
					N = BLXYZ_a / W;
					if (type == "h" | type == "H")
					{
						return p / Math.Cos(newLat) - N;
					}
					return newLat * 180.0 / Math.PI;
				}
				lat = newLat;
				W = Math.Sqrt(1.0 - Math.Pow(BLXYZ_e, 2.0) * Math.Pow(Math.Sin(lat), 2.0));
				N = BLXYZ_a / W;
			}
			return 0.0;
		}

		/// <summary>
		/// Scans every *.asc file under storageFolder + "config" (including subfolders) and loads
		/// it into gmesh. It returns the name of the first file that has more than 10000 lines; a
		/// line that fails to parse returns the error string at once, and if no file qualifies the
		/// error string is returned as well.
		/// </summary>
		public string Geoid()
		{
			try
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(storageFolder + "config");
				FileInfo[] files = directoryInfo.GetFiles("*.asc", SearchOption.AllDirectories);
				foreach (FileInfo fileInfo in files)
				{
					int lineNo = 0;
					uint col = 0u;
					uint row = 0u;
					StreamReader streamReader = new StreamReader(fileInfo.FullName, Encoding.GetEncoding("shift_jis"));
					string line = string.Empty;
					while (streamReader.Peek() >= 0)
					{
						try
						{
							line = streamReader.ReadLine();
							// The header line sets the grid start and the longitude step and
							// reallocates gmesh, so each file replaces any earlier grid. The
							// latitude step is fixed at 1/60 and is not read from the header.
							if (lineNo == 0)
							{
								string[] fields = line.Split(' ');
								geoid_ido_start = double.Parse(fields[2]);
								geoid_keido_start = double.Parse(fields[3]);
								geoid_ido_pich = 1.0 / 60.0;
								geoid_keido_pich = double.Parse(fields[5]);
								geoid_ido_gyou = double.Parse(fields[6]);
								geoid_keido_retsu = double.Parse(fields[7]);
								gmesh = new uint[1801, 1201];
							}
							// Each data line holds up to 28 fields of 8 characters at offsets 1,
							// 10, ... 244, so it must be at least 252 characters long. 999.0000
							// still advances the column but stores nothing, and blank fields do
							// not advance it. Stored values are heights ×10000 as uint, and the
							// column wraps to the next row after 1201 values.
							for (int j = 1; j <= 244; j += 9)
							{
								if (lineNo != 0 && line.Substring(j, 8) == "999.0000")
								{
									col += 1u;
								}
								else if (lineNo != 0 && line.Substring(j, 8) != "999.0000" && line.Substring(j, 8) != "        ")
								{
									gmesh[row, col] = (uint)(double.Parse(line.Substring(j, 8)) * 10000.0);
									col += 1u;
								}
								if (col == 1201)
								{
									row += 1u;
									col = 0u;
								}
							}
							lineNo++;
						}
						catch
						{
							streamReader.Close();
							return "ジオイドファイルエラー。";
						}
					}
					if (lineNo > 10000)
					{
						streamReader.Close();
						return fileInfo.Name;
					}
					streamReader.Close();
				}
			}
			catch
			{
				return "ジオイドファイルエラー。";
			}
			return "ジオイドファイルエラー。";
		}

		/// <summary>
		/// Bilinear interpolation of the loaded grid at latitude ido and longitude keido. row and
		/// col select the cell below and to the left, and t and u are the fractions (0..1) across
		/// it; the result is rounded to 4 decimals. When all four corners are at most 1.0 the
		/// result is 5000.0; an index outside gmesh, or an unloaded grid, throws and returns 0.0.
		/// </summary>
		private double GeoidZ(double ido, double keido)
		{
			try
			{
				double result = 5000.0;
				double row = Math.Floor((ido - geoid_ido_start) / geoid_ido_pich);
				double col = Math.Floor((keido - geoid_keido_start) / geoid_keido_pich);
				double h00 = gmesh[(int)row, (int)col] / 10000.0;
				double h01 = gmesh[(int)row, (int)col + 1] / 10000.0;
				double h10 = gmesh[(int)row + 1, (int)col] / 10000.0;
				double h11 = gmesh[(int)row + 1, (int)col + 1] / 10000.0;
				if (h00 <= 1.0 && h01 <= 1.0 && h10 <= 1.0 && h11 <= 1.0)
				{
					return result;
				}
				// The denominator works out to a single step, (row+1)·pitch - row·pitch, so a
				// point exactly on a grid line gives t = 0 and uses only h00 and h01 (weighted by
				// u).
				double t = Math.Round((ido - geoid_ido_start - row * geoid_ido_pich) / ((row + 1.0) * geoid_ido_pich - row * geoid_ido_pich), 10);
				double u = Math.Round((keido - geoid_keido_start - col * geoid_keido_pich) / ((col + 1.0) * geoid_keido_pich - col * geoid_keido_pich), 10);
				result = Math.Round((1.0 - t) * (1.0 - u) * h00 + (1.0 - t) * u * h01 + t * (1.0 - u) * h10 + t * u * h11, 4);
				return result;
			}
			catch
			{
				return 0.0;
			}
		}

		private void menu_Map_Click(object sender, EventArgs e)
		{
			// CreateDirectory does nothing if the folder already exists, so the folder opened by
			// Process.Start is always there.
			Directory.CreateDirectory(storageFolder + "work\\" + genbamei + "\\Map");
			Process.Start(storageFolder + "work\\" + genbamei + "\\Map");
		}

		/// <summary>
		/// Advances the selection by one and wraps from the last item back to 0; with no selection
		/// (-1) it goes to 0. The form is disabled while SelectedIndex changes, so the combo box's
		/// change handlers run with the form disabled. An empty list leaves everything unchanged.
		/// </summary>
		private void BTN_NEXT(ComboBox cmb)
		{
			Enabled = false;
			if (cmb.Items.Count == 0)
			{
				Enabled = true;
				return;
			}
			int index = cmb.SelectedIndex;
			if (index >= cmb.Items.Count - 1)
			{
				index = 0;
			}
			else if (index == -1)
			{
				index = 0;
			}
			else
			{
				index++;
			}
			cmb.SelectedIndex = index;
			Enabled = true;
		}

		/// <summary>
		/// Steps back one item but stops at 0 rather than wrapping. A selection of -1 is written
		/// back unchanged.
		/// </summary>
		private void BTN_Back(ComboBox cmb)
		{
			Enabled = false;
			if (cmb.Items.Count == 0)
			{
				Enabled = true;
				return;
			}
			int index = cmb.SelectedIndex;
			if (index >= 1)
			{
				index--;
			}
			cmb.SelectedIndex = index;
			Enabled = true;
		}

		private void BTN_CMB_kansoku_houhou_Click(object sender, EventArgs e)
		{
			BTN_NEXT(CMB_kansoku_houhou);
		}

		private void BTN_CMB_sagyou_Click(object sender, EventArgs e)
		{
			BTN_NEXT(CMB_sagyou);
		}

		private void BTN_CMB_yudou_kiten_Click(object sender, EventArgs e)
		{
			BTN_NEXT(CMB_yudou_kiten);
		}

		private void BTN_CMB_kotei_Click(object sender, EventArgs e)
		{
			BTN_NEXT(CMB_kotei);
		}

		private void BTN_CMB_map_Click(object sender, EventArgs e)
		{
			BTN_NEXT(CMB_map);
		}

		private void BTN_CMB_yudou_houkou_Click(object sender, EventArgs e)
		{
			BTN_NEXT(CMB_yudou_houkou);
		}

		private void BTN_CMB_countupdw_Click(object sender, EventArgs e)
		{
			BTN_NEXT(CMB_countupdw);
		}

		private void BTN_CMB_NO_Click(object sender, EventArgs e)
		{
			BTN_NEXT(CMB_NO);
		}

		private void BTN_CMB_sessyon_Click(object sender, EventArgs e)
		{
			BTN_NEXT(CMB_sessyon);
		}

		private void BTN_CMB_meisyou_Click(object sender, EventArgs e)
		{
			BTN_NEXT(CMB_meisyou);
		}

		private void BTN_CMB_antenna_ichi_Click(object sender, EventArgs e)
		{
			BTN_NEXT(CMB_antenna_ichi);
		}

		private void BTN_CMB_yudou_kiten_back_Click(object sender, EventArgs e)
		{
			BTN_Back(CMB_yudou_kiten);
		}

		private void BTN_CMB_yudou_houkou_back_Click(object sender, EventArgs e)
		{
			BTN_Back(CMB_yudou_houkou);
		}

		private void BTN_CMB_NO_back_Click(object sender, EventArgs e)
		{
			BTN_Back(CMB_NO);
		}

		private void BTN_CMB_meisyou_back_Click(object sender, EventArgs e)
		{
			BTN_Back(CMB_meisyou);
		}

		private void BTN_CMB_sessyon_back_Click(object sender, EventArgs e)
		{
			BTN_Back(CMB_sessyon);
		}

		/// <summary>
		/// The first press adds 0.001; if the button is still held after 200 ms, 0.005 is added
		/// every 10 ms until MouseUp clears count_btn. Text that is not a number is reset to
		/// "0.000". count_btn is shared with the Down handlers.
		/// </summary>
		private async void BTN_UP_MouseDown(object sender, EventArgs e)
		{
			count_btn = true;
			if (double.TryParse(TBX_Antenna_H.Text, out _))
			{
				TBX_Antenna_H.Text = (double.Parse(TBX_Antenna_H.Text) + 0.001).ToString();
			}
			else if (TBX_Antenna_H.Text.StartsWith("N"))
			{
				TBX_Antenna_H.Text = "0.000";
			}
			else
			{
				TBX_Antenna_H.Text = "0.000";
			}
			await Task.Delay(200);
			while (count_btn)
			{
				TBX_Antenna_H.Text = (double.Parse(TBX_Antenna_H.Text) + 0.005).ToString();
				await Task.Delay(10);
			}
		}

		private void BTN_UP_MouseUp(object sender, EventArgs e)
		{
			count_btn = false;
		}

		/// <summary>
		/// Mirror of BTN_UP_MouseDown that subtracts instead; the value may go below zero.
		/// </summary>
		private async void BTN_Down_MouseDown(object sender, EventArgs e)
		{
			count_btn = true;
			if (double.TryParse(TBX_Antenna_H.Text, out _))
			{
				TBX_Antenna_H.Text = (double.Parse(TBX_Antenna_H.Text) - 0.001).ToString();
			}
			else if (TBX_Antenna_H.Text.StartsWith("N"))
			{
				TBX_Antenna_H.Text = "0.000";
			}
			else
			{
				TBX_Antenna_H.Text = "0.000";
			}
			await Task.Delay(200);
			while (count_btn)
			{
				TBX_Antenna_H.Text = (double.Parse(TBX_Antenna_H.Text) - 0.005).ToString();
				await Task.Delay(10);
			}
		}

		private void BTN_Down_MouseUp(object sender, EventArgs e)
		{
			count_btn = false;
		}

		private void BTN_zoom_up_Click(object sender, EventArgs e)
		{
			// Zoom in and zoom out are not inverses: one of each leaves the scale at 1.2 × 0.8 =
			// 0.96 of its previous value.
			scale *= 1.2;
			LBL_zoom.Text = scale.ToString("#0.00000000");
		}

		private void BTN_zoom_down_Click(object sender, EventArgs e)
		{
			scale *= 0.8;
			LBL_zoom.Text = scale.ToString("#0.00000000");
		}

		/// <summary>
		/// components is disposed only on explicit disposal; base.Dispose still runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
