/// <summary>
/// The items whose place the full-screen map can hint at; Null shows no hint.
/// </summary>
public enum AnimalSkinMapType
{
	Null,
	BearSkin,
	DeerSkin,
	FoxSkin,
	JaguarSkin,
	WolfSkin,
	BloodVial,
	BigBloodVial,
	PistolAmmo,
	ShotgunAmmo,
	RifleAmmo,
	GunPart1,
	GunPart2,
	GunPart3,
	GunPart4,
	WHISKY,
}
