/*
 * Models a filled, axis-aligned rectangle as a renderer plug-in and answers per-pixel on/off
 * queries for a laser scan. A caller picks a row with SetY, then asks GetLaserState for each
 * column. Read and Save round-trip the rectangle as one Rectangle element with Position and Size
 * attributes. Rotate swaps the extents and raises change events, while most other members do
 * nothing or return fixed values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using RendererInterface;

namespace ExampleRenderer
{
    /// <summary>Example plug-in: a filled rectangle of Size at Position, in pixels.</summary>
    public class RectangleRenderer : iRenderer
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public event iRenderer.IsChangedEventHandler IsChanged;
        public event iRenderer.ErrorOccuredEventHandler ErrorOccured;
        public event iRenderer.FilterListChangedEventHandler FilterListChanged;

        /// <summary>
        /// Current scan row, set by SetY and read by RowIsEmpty; it stays 0 until SetY is first
        /// called.
        /// </summary>
        private int y;

        public BitmapImage Icon => null;
        public string Name { get; set; } = "Rectangle";
        public bool DoNotUpdatePixelpreview { get; set; }
        public Size Size { get; set; } = new Size(10, 10);
        public bool ReducedMemoryLoad { get; set; }
        public Point Position { get; set; }
        public ImageBrush BackGround => null;
        public ImageBrush Mask => null;
        public string ErrorMessage => "";
        public string ExceptionMessage => "";
        public DateTime LastHistoryChange => DateTime.MinValue;
        public bool IsComplete { get; set; } = true;
        public bool IsAnimating { get; set; }
        public List<string> PropertyFilterList { get; set; } = new List<string>();

        public void FreezeBackgrounds() { }
        public void UndoLastChange() { }
        public bool Initialize(int XResolution, int YResolution, int ScaleUnit, bool Analog) => true;
        public void SetZoom(double ZoomFactor) { }

        public void Read(ref XmlTextReader Reader)
        {
            // Moves forward only when the reader is not already on a Rectangle element, so the
            // attributes below come from that element.
            if (Reader.Name != "Rectangle") Reader.ReadToFollowing("Rectangle");
            Position = Point.Parse(Reader.GetAttribute("Position"));
            Size = Size.Parse(Reader.GetAttribute("Size"));
        }

        public void Save(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("Rectangle");
            // Invariant culture keeps this text readable by Point.Parse and Size.Parse in Read,
            // whatever the machine's culture.
            writer.WriteAttributeString("Position", Position.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("Size", Size.ToString(CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }

        // a quarter turn about Position swaps width and height
        public void Rotate(bool direction)
        {
            Size = new Size(Size.Height, Size.Width);
            // Size is replaced as a whole, so listeners get one notification for it before
            // IsChanged fires.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Size)));
            IsChanged?.Invoke();
        }

        public void SetY(int Y) => y = Y;
        /// <summary>
        /// Rows are half-open: with Position.Y 5 and Height 10, rows 5 through 14 are lit and row
        /// 15 is empty.
        /// </summary>
        public bool RowIsEmpty => y < Position.Y || y >= Position.Y + Size.Height;
        /// <summary>
        /// Columns follow the same half-open rule: Position.X 2 and Width 3 light X 2, 3 and 4.
        /// </summary>
        public int GetLaserState(int X) => !RowIsEmpty && X >= Position.X && X < Position.X + Size.Width ? 1 : 0;

        public void MoveResources(string DestinationPath) { }
        public void ShowCustomEditor() { }
        public void Dispose() { }
        public void AnimationInit() { }
        public void GenerateAnimationFrames(double Startangle, double EndAngle, int frame, int Nframes) { }
        public void SetAnimationFrame(int FrameNumber) { }
        public void ClearAnimationFrames() { }
    }
}
