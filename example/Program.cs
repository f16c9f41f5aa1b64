// El arranque: hace de motor. Monta la escena en código, corre un frame por cada línea de la entrada
// y muestra lo que imprimen los scripts y los objetos que se muestran u ocultan en cada frame.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Juego {

	static void Main() => Run(Console.In);

	public static void Run(TextReader entrada) {
		// The scene is static state; clearing it and the quit flag lets Run start over, as each
		// test does.
		GameObject.all.Clear();
		Application.isQuitting = false;
		Escena();
		foreach (GameObject g in GameObject.all)
			g.SendMessage("Start", null, SendMessageOptions.DontRequireReceiver);

		string linea;
		// The flag is checked before reading, so no line after an Escape is ever read.
		while (!Application.isQuitting && (linea = entrada.ReadLine()) != null) {
			string[] w = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Vector2 raton = default;
			bool click = w.Length == 3 && w[0] == "click";
			Input.keyDown = w.Length == 1 && w[0] == "Escape" ? KeyCode.Escape : null;
			// A click or Escape line runs a frame with no touches, and an empty line gives an
			// empty array, so it also runs a frame with no touches.
			Input.touches = click || Input.keyDown != null ? new Touch[0] : Toques(w);
			if (Input.touches == null || click && !Punto(w, 1, out raton)) {
				Console.WriteLine("usage: PHASE X Y [PHASE X Y ...] | click X Y | Escape | empty line; PHASE is " + string.Join("|", Enum.GetNames<TouchPhase>()));
				continue;
			}

			// Only objects that existed before the frame are compared, and an object hidden and
			// shown again in the same frame prints nothing.
			bool[] antes = GameObject.all.Select(g => g.active).ToArray();
			if (click && Physics.Raycast(GameObject.Find("Main Camera").GetComponent<Camera>().ScreenPointToRay(raton), out RaycastHit hit, Mathf.Infinity))
				hit.transform.gameObject.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
			foreach (GameObject g in GameObject.all)
				if (g.active)
					g.SendMessage("Update", null, SendMessageOptions.DontRequireReceiver);
			for (int i = 0; i < antes.Length; i++)
				if (antes[i] != GameObject.all[i].active)
					Console.WriteLine((antes[i] ? "hidden: " : "shown: ") + GameObject.all[i].name);
		}
	}

	// "Began 200 0 Moved 300 0": una fase y un punto por toque; null si la línea no es eso
	static Touch[] Toques(string[] w) {
		Touch[] toques = new Touch[w.Length / 3];
		for (int i = 0; i < toques.Length; i++) {
			int fase = Array.IndexOf(Enum.GetNames<TouchPhase>(), w[3 * i]);
			if (fase < 0 || !Punto(w, 3 * i + 1, out toques[i].position))
				return null;
			toques[i].phase = (TouchPhase)fase;
		}
		// For example, five words give one touch with two words left over, so the line is
		// rejected.
		return w.Length % 3 == 0 ? toques : null;
	}

	static bool Punto(string[] w, int i, out Vector2 punto) {
		// Both parses always run so that both fields of the out value get assigned, and the
		// results are combined only afterwards.
		bool ok = float.TryParse(w[i], CultureInfo.InvariantCulture, out punto.x);
		return float.TryParse(w[i + 1], CultureInfo.InvariantCulture, out punto.y) && ok;
	}

	// Los animales en fila, cada uno con su caja a 100 de distancia: Elefante en x=0, Gato en 100, Leon en 200,
	// Perro en 300 y Vaca en 400; el objeto de CambioEscena en 500. Todos en y=0, cajas de 80x80.
	static void Escena() {
		GameObject camara = new GameObject("Main Camera");
		camara.AddComponent<Camera>();
		camara.AddComponent<Touchinput>().touchInputMask = 1; // la capa Default, como en el inspector

		GameObject elefante = Animal("Elefante_Toque", "Elefante", 0);
		elefante.AddComponent<controlador_pulsado>();
		elefante.AddComponent<Button>();
		elefante.AddComponent<prueba_pulsar>();
		Animal("Gato", "Gato_Animacion", 100).AddComponent<Script_Gato>();
		Animal("Leon", "Leon_Animacion", 200).AddComponent<Script_Leon>();
		Animal("Perro", "Perro_Animacion", 300).AddComponent<Script_Perro>();
		Animal("Vaca", "Vaca_Animacion", 400).AddComponent<Script_Vaca>();
		Caja("Cambio_Escena", 500).AddComponent<CambioEscena>();
	}

	// El objeto que se toca, y al lado los dos dibujos en blanco que su script busca por nombre
	static GameObject Animal(string nombre, string animacion, float x) {
		new GameObject(animacion);
		new GameObject(animacion.Split('_')[0] + "_Boca_Abierta");
		GameObject animal = Caja(nombre, x);
		animal.AddComponent<Script_detectar_toque>();
		animal.AddComponent<AudioSource>();
		return animal;
	}

	static GameObject Caja(string nombre, float x) {
		GameObject g = new GameObject(nombre);
		BoxCollider caja = g.AddComponent<BoxCollider>();
		caja.center = new Vector3(x, 0, 0);
		caja.size = new Vector3(80, 80, 1);
		return g;
	}
}
