/*
 * Checks DocBase.Copy, ObjectProperty's binding to a PropertyGrid, how ListViewItemComparator
 * orders by column, and how IntProperty and FloatProperty set up a NumericUpDown.
 */
using System.Windows.Forms;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Forms;
using Gallerex.Sdk.Util;
using Xunit;
using SortOrder = Gallerex.Sdk.Util.SortOrder;

public class UtilTests
{
    public class Settings
    {
        public int Size { get; set; }
        public string Title;
    }

    /// <summary>
    /// Adds nothing, so the base class's column and order handling is what gets tested.
    /// </summary>
    private class Comparator : ListViewItemComparator
    {
    }

    [Fact]
    public void DocBaseCopyCopiesTheSubclassValues()
    {
        Record src = new Record { id = 7, Name = "copied" };
        Record dst = new Record();

        // Copy returns the destination it filled, and Id reads back the id field copied into it.
        Assert.Same(dst, DocBase.Copy(src, dst));
        Assert.Equal(7, dst.Id);
        Assert.Equal("copied", dst.Name);
    }

    [Fact]
    public void ObjectPropertyValuePutsTheValuesIntoTheEditedObject()
    {
        PropertyGrid propertyGrid = new PropertyGrid();
        ObjectProperty<Settings> property = new ObjectProperty<Settings>(propertyGrid);
        property.Value = new Settings { Size = 3, Title = "title" };

        Settings edited = (Settings)propertyGrid.SelectedObject;
        Assert.Same(property.Value, edited);
        Assert.Equal(3, edited.Size);
        Assert.Equal("title", edited.Title);
    }

    [Fact]
    public void SameColumnFlipsTheSortOrderAndAnotherKeepsIt()
    {
        // The first column set gives DESC, a new column keeps it, and the same column again flips
        // it to ASC.
        Comparator comparator = new Comparator();
        comparator.Column = 0;
        Assert.Equal(SortOrder.DESC, comparator.SortOrder);
        comparator.Column = 2;
        Assert.Equal(SortOrder.DESC, comparator.SortOrder);
        comparator.Column = 2;
        Assert.Equal(SortOrder.ASC, comparator.SortOrder);
    }

    [Fact]
    public void SetupTakesAValueOutsideThePresentRange()
    {
        NumericUpDown intUpDown = new NumericUpDown();
        // A new NumericUpDown ranges 0 to 100, so a value of 500 with minimum 200 lies outside it,
        // as does the float maximum of -10.
        new IntProperty(intUpDown).Setup(new IntPropertySetting(5, 500, 200, 1000));
        Assert.Equal(new decimal[] { 5, 500, 200, 1000 }, new[] { intUpDown.Increment, intUpDown.Value, intUpDown.Minimum, intUpDown.Maximum });

        NumericUpDown floatUpDown = new NumericUpDown();
        FloatProperty floatProperty = new FloatProperty(floatUpDown, new FloatPropertySetting(1, 0.5f, -50.5f, -100f, -10f));
        Assert.Equal(1, floatUpDown.DecimalPlaces);
        Assert.Equal(new decimal[] { 0.5m, -50.5m, -100m, -10m }, new[] { floatUpDown.Increment, floatUpDown.Value, floatUpDown.Minimum, floatUpDown.Maximum });
    }
}
