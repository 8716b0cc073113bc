// Stand-in for Leadbolt's ad plug-in (AdController): an ad service is not rebuilt, so it shows no ad and prints one line for each ad asked for.
using System;

public class AdController
{
	public const string TYPE_DISPLAY = "display";
	static string section, type;

	public static void initAdWithSectionId (string sectionId, string adType)
	{
		section = sectionId;
		type = adType;
	}

	public static void loadAd () => Console.WriteLine ($"ad asked for: {type}, section {section}");
}
