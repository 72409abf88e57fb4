/*
 * Lists document layout templates in separate number bands: 1 to 17 for the standard set, 101 to
 * 115 for Native, 201 to 203 for Thermal and 301 to 305 for ShortCA.
 */
namespace Dallanix
{
    public enum DocumentTemplates
    {
		Default = 1,
		Template1 = 3,
		Template2 = 5,
		Template3 = 7,
		Template4 = 9,
		Template5 = 11,
		TemplateA5 = 13,
		Template9x11withOriginal = 15,
        Template8 = 17,
        NativeDefault = 101,
		Native1 = 103,
		Native3 = 105,
		Native5 = 107,
		Native7 = 109,
		Native9 = 111,
		Native11 = 113,
		Native13 = 115,
		Thermal1 = 201,
        Thermal2 = 203,
        ShortCA1 = 301,
        ShortCA2 = 303,
        ShortCA3 = 305,
    }
}
