using System;

/// <summary>
/// The kinds of on-screen button that k_BotonesResultado places and handles.
/// </summary>
[Serializable]
public enum Boton
{
	kutu,
	yildiz,
	continu,
	menu,
	repetir,
	siguiente,
	cancel,
	gaz,
	fren,
	vites,
	timer,
	pause,
	cameraa
}
