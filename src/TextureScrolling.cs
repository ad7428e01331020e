using UnityEngine;

public class TextureScrolling : MonoBehaviour
{
    public Material mat;
    public Material mat2;
    public float  scrollSpeed = -1f;

    // Start is called before the first frame update
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        float offset = Time.time * scrollSpeed;
        mat.SetTextureOffset("_MainTex", new Vector2(offset, 0));
        mat2.SetTextureOffset("_MainTex", new Vector2(offset, 0));

    }
}
