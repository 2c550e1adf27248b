/*
 * Creates a new drawing-action object for a requested shape type, so each shape the user draws
 * gets its own instance with its own points and style.
 */
using System;
namespace MyScreenCaptureTool
{

    public static class ActionFactory
    {
        public static MyAction CreateAction(Type t)
        {
            if (t == typeof(LineAction))
            {
                return new LineAction();
            }
            if (t == typeof(RectangleAction))
            {
                return new RectangleAction();
            }
            if (t == typeof(EllipseAction))
            {
                return new EllipseAction();
            }
            if (t == typeof(TextAction))
            {
                return new TextAction();
            }
            // Any other type, including the abstract MyAction, yields null, so callers must check
            // the result.
            return null;
        }
    }
}
