using UnityEngine;

/// <summary>
/// Letterboxes or pillarboxes the camera to a 16:9 viewport.
/// </summary>
public class ControllingCameraAspectScript : MonoBehaviour {

	void Start () {//script para ajustar la pantalla
		float targetaspect = 16.0f / 9.0f;
		float windowaspect = (float)Screen.width / Screen.height;

		// On a 4:3 screen, 1.333 / 1.778 = 0.75, so the view uses 75% of the height, centred with
		// y = 0.125.
		float scaleheight = windowaspect / targetaspect; //divide la relacion actual por la deseada

		Camera camera = GetComponent<Camera>();

		if(scaleheight < 1.0f){ //si la relacion no es la del movil la reacomoda
			Rect rect = camera.rect;

			rect.width = 1.0f;
			rect.height = scaleheight;
			rect.x = 0;
			rect.y = (1.0f - scaleheight) / 2.0f;

			camera.rect = rect; //reordeno el rectangulo
		}else{
			// On a wider screen such as 2:1, scaleheight is 1.125 and the width becomes about
			// 0.889, centred horizontally.
			float scalewidth = 1.0f / scaleheight;

			Rect rect = camera.rect;

			rect.width = scalewidth;
			rect.height = 1.0f;
			rect.x = (1.0f - scalewidth) / 2.0f;
			rect.y = 0;

			camera.rect = rect;//reordeno el rectangulo
		}
	}
}
