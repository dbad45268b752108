/*
 * Builds a map at a fixed latitude and longitude and shows it in MapGeneratorGUI inside a plain
 * form. It then sets Zoom through the PropertyGrid and checks that both the map's Zoom and its
 * generated HTML follow.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cybevel.Maps;
using Cybevel.Maps.GoogleMapGenerator;
using Xunit;

public class MapTests
{
    [Fact]
    public void EditingAPropertyInTheGridRedrawsTheMap()
    {
        Map map = new Map();
        map.Latitude = 32.066667;
        map.Longitude = 34.766667;
        Form window = new Form();
        window.Controls.Add(new MapGeneratorGUI(map));
        window.Show();
        PropertyGrid grid = Ui.Control<PropertyGrid>(window, "MapProperties");
        Assert.Same(map, grid.SelectedObject);

        GridItem root = grid.SelectedGridItem;
        while (root.Parent != null)
            root = root.Parent;
        // The root's children are category rows and the properties sit one level below them;
        // exactly one property may be labelled Zoom.
        GridItem zoom = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).Single(i => i.Label == "Zoom");
        // What the grid does with a value typed into it.
        object[] arguments = { 5, null };
        zoom.GetType().GetMethod("SetValue", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(zoom, arguments);
        window.Close();

        Assert.Equal(5, map.Zoom);
        Assert.Contains("center: new google.maps.LatLng(32.066667, 34.766667), zoom: 5", map.MapHtml);
    }
}
