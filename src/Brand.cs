/// <summary>
/// Lists ten brands; the example parses one by its exact name.
/// </summary>
public enum Brand
{
	SolviTia,
	Alsalix,
	Vair,
	Lornetec,
	Tortavik,
	ZalteNex,
	SelleNex,
	WeldaRo,
	VallaVo,
	BrasaLix
}
