/*
 * Shows a map object in a property grid beside a web browser, and reloads the browser with the
 * map's MapHtml whenever a property is edited or the grid's selection changes.
 */
using System;
using System.Windows.Forms;




namespace Cybevel.Maps
{
	public partial class MapGeneratorGUI : System.Windows.Forms.UserControl
	{
		GoogleMapGenerator.Map Map;

		public MapGeneratorGUI(GoogleMapGenerator.Map map)
		{
			InitializeComponent();
			Map = map;

			MapProperties.SelectedObject = Map;
		}

		private void MapProperties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			MapView.DocumentText = Map.MapHtml;
		}

		private void MapProperties_SelectedObjectsChanged(object sender, EventArgs e)
		{
			// The cast throws if the grid is given an object of any other type.
			Map = (GoogleMapGenerator.Map)MapProperties.SelectedObject;
			MapView.DocumentText = Map.MapHtml;
		}

	}
}
