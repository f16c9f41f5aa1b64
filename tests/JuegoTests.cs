/*
 * Plays the game through Juego.Run with scripted input lines and checks the exact console text it
 * produces: sounds, printed lines, shown and hidden objects, scene loads and the usage message.
 */
using System;
using System.IO;
using Xunit;

// Se juega con la escena y las líneas del arranque, como lo haría un niño
public class JuegoTests {

	/// <summary>
	/// Redirects Console output into a StringWriter before the run, so everything the scene prints
	/// comes back as one string.
	/// </summary>
	static string Jugar(params string[] lineas) {
		StringWriter salida = new StringWriter();
		Console.SetOut(salida);
		Juego.Run(new StringReader(string.Join("\n", lineas)));
		return salida.ToString();
	}

	[Theory]
	[InlineData("Gato", 100)]
	[InlineData("Leon", 200)]
	[InlineData("Perro", 300)]
	[InlineData("Vaca", 400)]
	public void TocarUnAnimalAbreLaBocaYSuenaUnaVezPorToque(string animal, int x) {
		string abre = $"sound: {animal}\nhidden: {animal}_Animacion\nshown: {animal}_Boca_Abierta\n";
		// The opening sequence appears twice, for the first Began and the last; Moved to x+10
		// stays inside the 80-wide box.
		Assert.Equal(abre + $"shown: {animal}_Animacion\nhidden: {animal}_Boca_Abierta\n" + abre,
			Jugar($"Began {x} 0", $"Stationary {x} 0", $"Moved {x + 10} 0", "", $"Ended {x} 0", $"Began {x} 0"));
	}

	[Theory]
	[InlineData("Moved 100 150")]
	[InlineData("Canceled 100 0")]
	public void SalirDelAnimalOCancelarLoSuelta(string linea) {
		// A y of 150 is outside the box's half-height of 40.
		Assert.EndsWith("shown: Gato_Animacion\nhidden: Gato_Boca_Abierta\n", Jugar("Began 100 0", linea));
	}

	[Fact]
	public void DosToquesLleganADosAnimales() {
		Assert.StartsWith("sound: Gato\nsound: Leon\n", Jugar("Began 100 0 Began 200 0"));
	}

	[Fact]
	public void ElToqueDelElefanteImprimeSusLineas() {
		Assert.Equal("estoy punsaldo el elefante\nestoy punsaldo el elefante\nsound: Elefante_Toque\nrecogido\n"
			+ "hidden: Elefante\nshown: Elefante_Boca_Abierta\nrecogido\nshown: Elefante\nhidden: Elefante_Boca_Abierta\n",
			Jugar("Began 0 0", "Stationary 0 0", "Ended 0 0"));
	}

	[Fact]
	public void ClicEnCambioEscenaPideLaEscena1() {
		// The box at 500 spans 460 to 540, so 600 hits nothing.
		Assert.Equal("scene 1\n", Jugar("click 100 0", "click 500 0", "click 600 0"));
	}

	[Fact]
	public void EscapeSale() {
		Assert.Equal("", Jugar("Escape", "Began 100 0"));
	}

	[Fact]
	public void UnaLineaQueNoEsEntradaNoCorreFrame() {
		// Five words are not a multiple of three, so Toques returns null and no frame runs.
		string salida = Jugar("Began 100 0 Began 200");
		Assert.StartsWith("usage: ", salida);
		Assert.DoesNotContain("sound", salida);
	}
}
