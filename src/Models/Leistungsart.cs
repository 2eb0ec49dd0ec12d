/*
 * Lists the kinds of service as an enum; each name begins with an underscore because a C#
 * identifier cannot start with a digit.
 */
namespace VELVORA.Amtstätigkeiten.Models
{
	public enum Leistungsart
	{
		_1_1Zerlegung,
		_1_2Sonderung,
		_1_3Grenzfeststellung,
		_1_5AmtlicheGrenzauskunft,
		_1_6LanggestreckteAnlage,
		_1_7_Gebäude,
		_1_7_1_Gebäudegrundriss,
		_1_7_2_Gebäudegrundriss,
		_1_7_3_Gebäudegrundriss,
		_1_7_4_Gebäudegrundriss,
		_1_8Standardpräsentation,
		_2_1QualifizierterLageplan,
		_2_2EinfacherLageplan,
		_3PlanunterlagenFürBauleitpläne,
	}
}
