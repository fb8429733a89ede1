using UnityEngine;

public class BackgroundScroll : MonoBehaviour
{
    [Range(-1f, 1f)]
    public float scrollSpeed = 5f;
    private Renderer quadRenderer;
    private float offset;
    private Material mat;

    // Start is called before the first frame update
    private void Start()
    {
        quadRenderer = GetComponent<Renderer>();
        mat = GetComponent<Renderer>().material;
    }

    // Update is called once per frame
    private void Update()
    {
        // The offset keeps growing without wrapping; a wrapping texture repeats each whole unit,
        // so the scroll looks endless.
        offset += Time.deltaTime * scrollSpeed;
        mat.SetTextureOffset("_MainTex", new Vector2(0, offset));
    }
}
