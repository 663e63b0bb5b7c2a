/*
 * Wraps one IPCType value for display. From a switch on the type it derives a title from the
 * type's description, a tile color, and a white 36-point FontAwesomeLight icon.
 */
using System;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using TinyMessenger;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class IPCModel
    {
        public IPCType Type { get; }
        public string Title => Type.ToDescription();

        public Color Color
        {
            get
            {
                // Water and FundRaising share one color, and any type not listed here falls back
                // to black.
                switch (Type)
                {
                    case IPCType.Card:
                        return Color.LightSkyBlue;
                    case IPCType.Tickets:
                        return Color.FromHex("#33BA71");
                    case IPCType.Water ://DeepPurple
                        return Color.FromHex("#8054AB");
                    case IPCType.FundRaising:// DeepPurple
                        return Color.FromHex("#8054AB");

                    default:
                        return Color.Black;
                }
            }
        }

        public ImageSource Image
        {
            get
            {
                // A new image source is built on every read, so each binding gets its own
                // instance.
                FontImageSource image = new FontImageSource
                {
                    FontFamily = "FontAwesomeLight",
                    Color = Color.White,  
                    Size = 36,
                };
                // A type that matches none of these cases returns the image with no glyph set.
                switch (Type)
                {
                    case IPCType.Card:
                        image.Glyph = "\uF21D";
                        break;
                    case IPCType.Water:
                        image.Glyph = "\uF3FF";
                        break;
                    case IPCType.Tickets:
                        image.Glyph = "\uF805";
                        break;
                    case IPCType.FundRaising:
                        image.Glyph = "\uF7CE";
                        break;
                }
                return image;
            }
        }


        public IPCModel(IPCType type)
        {
            Type = type;
        }
    }
}
