/*
 * Byte enum that chooses whether a background is a color or an image.
 */
using System.ComponentModel.DataAnnotations;

namespace JSON.GTA.API.Contract
{
    public enum BackgroundType : byte
    {
        [Display(Name = "颜色")]
        Color = 1,
        [Display(Name = "图片")]
        Image = 2
    }
}
