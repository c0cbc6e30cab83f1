/*
 * Tests the layer library's rules through the sample layers. It covers how LayerContainer accepts,
 * removes and swaps layers and the z-orders each step leaves. It also covers BaseLayerImpl's
 * control type list, its handling of null arguments, and the type converter that turns a layer
 * into an InstanceDescriptor for designer code.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;
using LayerEditorSample;
using SampleDesignLayer;
using Xunit;

namespace LayerInterface.Tests
{
	public class LayerContainerTests
	{
		[Fact]
		public void AddLayerTakesSupportedLayersOnceEach()
		{
			LayerContainer container = new LayerContainer();
			LayerPanel panel = new LayerPanel();

			// A null layer, a null control and TextBoxLayer, whose only supported type is TextBox,
			// are all refused.
			Assert.False(container.AddLayer(null, panel));
			Assert.False(container.AddLayer(new FrameLayer(), null));
			Assert.False(container.AddLayer(new TextBoxLayer(), panel));
			Assert.True(container.AddLayer(new FrameLayer(), panel));
			// A second FrameLayer is refused even though it is a new instance.
			Assert.False(container.AddLayer(new FrameLayer(), panel));
			// DiagonalLayer names the panel by its full type name and FrameLayer by its short one,
			// and both are accepted.
			Assert.True(container.AddLayer(new DiagonalLayer(), panel));

			Assert.Equal(new[] { "FrameLayer", "DiagonalLayer" }, container.LayerList.Select(layer => layer.LayerName));
			// Z-orders follow insertion order, starting from zero.
			Assert.Equal(new[] { 0, 1 }, container.LayerList.Select(layer => layer.LayerZOrder));
		}

		[Fact]
		public void RemoveLayerByNameAndByInstance()
		{
			LayerContainer container = new LayerContainer();
			LayerPanel panel = new LayerPanel();
			IBaseDesignLayer diagonal = new DiagonalLayer();
			container.AddLayer(new FrameLayer(), panel);
			container.AddLayer(diagonal, panel);
			container.AddLayer(new RoundLayer(), panel);

			Assert.False(container.RemoveLayer("TextBoxLayer"));
			Assert.True(container.RemoveLayer("FrameLayer"));
			Assert.False(container.RemoveLayer((IBaseDesignLayer)null));
			Assert.True(container.RemoveLayer(diagonal));
			// Once the removals leave only RoundLayer, FrameLayer can be added again and goes to
			// the end; RoundLayer's z-order drops from 2 to 0.
			Assert.True(container.AddLayer(new FrameLayer(), panel));

			Assert.Equal(new[] { "RoundLayer", "FrameLayer" }, container.LayerList.Select(layer => layer.LayerName));
			Assert.Equal(new[] { 0, 1 }, container.LayerList.Select(layer => layer.LayerZOrder));
		}

		[Fact]
		public void ReplaceLayerSwapsTwoZOrders()
		{
			LayerContainer container = new LayerContainer();
			LayerPanel panel = new LayerPanel();
			container.AddLayer(new FrameLayer(), panel);
			container.AddLayer(new DiagonalLayer(), panel);
			container.AddLayer(new RoundLayer(), panel);

			// Swapping a name with itself, or with null, returns false.
			Assert.False(container.ReplaceLayer("FrameLayer", "FrameLayer"));
			Assert.False(container.ReplaceLayer(null, "FrameLayer"));
			Assert.False(container.ReplaceLayer("FrameLayer", null));
			Assert.True(container.ReplaceLayer("RoundLayer", "FrameLayer"));

			// Frame, Diagonal, Round becomes Round, Diagonal, Frame, so the swap changes the list
			// order as well as the z-orders.
			Assert.Equal(new[] { "RoundLayer", "DiagonalLayer", "FrameLayer" }, container.LayerList.Select(layer => layer.LayerName));
			Assert.Equal(new[] { 0, 1, 2 }, container.LayerList.Select(layer => layer.LayerZOrder));
		}
	}

	public class BaseLayerImplTests
	{
		[Fact]
		public void AControlTypeAddedTwiceIsKeptOnce()
		{
			IBaseDesignLayer layer = new FrameLayer();
			// The method is non-public, so it is reached by reflection; FrameLayer's constructor
			// has already added LayerPanel.
			MethodInfo add = typeof(BaseLayerImpl).GetMethod("AddSupporControlType", BindingFlags.Instance | BindingFlags.NonPublic);

			add.Invoke(layer, new object[] { "LayerPanel" });

			Assert.Equal(new[] { "LayerPanel" }, layer.SupportedType);
		}

		[Fact]
		public void InitAndPaintIgnoreANullArgument()
		{
			IBaseDesignLayer round = new RoundLayer();
			IBaseDesignLayer frame = new FrameLayer();
			using (Bitmap bitmap = new Bitmap(10, 10))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				// The test passes if none of these calls throws.
				round.InitUIImpl(null);
				frame.PaintUIImpl(null, new LayerPanel());
				frame.PaintUIImpl(graphics, null);
			}
		}
	}

	public class DesignLayerConverterTests
	{
		[Fact]
		public void ALayerBecomesAConstructorCall()
		{
			FrameLayer layer = new FrameLayer();
			TypeConverter converter = TypeDescriptor.GetConverter(layer);

			Assert.True(converter.CanConvertTo(typeof(InstanceDescriptor)));
			InstanceDescriptor descriptor = (InstanceDescriptor)converter.ConvertTo(layer, typeof(InstanceDescriptor));
			// Invoking the descriptor builds a fresh FrameLayer, so it acts as a constructor call
			// and does not return the same object.
			object made = descriptor.Invoke();

			Assert.IsType<FrameLayer>(made);
			Assert.NotSame(layer, made);
		}

		[Fact]
		public void OtherDestinationsAreLeftToTheBaseConverter()
		{
			FrameLayer layer = new FrameLayer();
			TypeConverter converter = TypeDescriptor.GetConverter(layer);

			Assert.False(converter.CanConvertTo(typeof(Control)));
			// String conversion falls through to the base converter, which gives the layer's
			// ToString.
			Assert.Equal(layer.ToString(), converter.ConvertTo(layer, typeof(string)));
		}
	}
}
