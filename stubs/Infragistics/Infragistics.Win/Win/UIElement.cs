// Stand-in for the Infragistics control library: a hit-testable part of a control's surface.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    public class UIElement
    {
        private readonly object context;
        private readonly Func<Point, object> hitTest;

        internal UIElement(object context, Func<Point, object> hitTest)
        {
            this.context = context;
            this.hitTest = hitTest;
        }

        /// <summary>The element under a point in client coordinates, or null.</summary>
        public UIElement ElementFromPoint(Point point)
        {
            if (hitTest == null)
                return null;
            object found = hitTest(point);
            return found == null ? null : new UIElement(found, null);
        }

        /// <summary>The object of the given type this element stands for, or null.</summary>
        public object GetContext(Type type)
        {
            return context != null && type.IsInstanceOfType(context) ? context : null;
        }
    }
}
