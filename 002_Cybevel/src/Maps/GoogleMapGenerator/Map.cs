using System.ComponentModel;
using System.Globalization;

namespace Cybevel.Maps.GoogleMapGenerator
{
	/// <summary>
	/// One map: its centre and its zoom, drawn by MapHtml with the Google Maps JavaScript API.
	/// </summary>
	public class Map
	{
		private double _latitude;
		private double _longitude;
		private int _zoom = 10;

		public double Latitude
		{
			get { return _latitude; }
			set { _latitude = value; }
		}

		public double Longitude
		{
			get { return _longitude; }
			set { _longitude = value; }
		}

		public int Zoom
		{
			get { return _zoom; }
			set { _zoom = value; }
		}

		/// <summary>
		/// A whole HTML page that draws this map; numbers are written with a dot whatever the culture.
		/// </summary>
		[Browsable(false)]
		public string MapHtml
		{
			get
			{
				return string.Format(CultureInfo.InvariantCulture,
					"<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\">\n" +
					"<style>html, body, #map {{ height: 100%; margin: 0; }}</style>\n" +
					"<script src=\"https://maps.googleapis.com/maps/api/js\"></script>\n" +
					"<script>\nfunction initialize() {{\n" +
					"  new google.maps.Map(document.getElementById('map'), {{ center: new google.maps.LatLng({0}, {1}), zoom: {2} }});\n" +
					"}}\n</script>\n</head>\n<body onload=\"initialize()\">\n<div id=\"map\"></div>\n</body>\n</html>\n",
					_latitude, _longitude, _zoom);
			}
		}
	}
}
