/*
 * Copies _value into a named float shader property every frame, so animating _value drives the
 * shader.
 */
using UnityEngine;

[RequireComponent (typeof(Renderer))]
public class ShaderFloatAnimator : MonoBehaviour
{
    // -------------------- FIELDS -----------------------
    public string _shaderVariable;
    public float _value;

    private Material _material;
    private int _shaderVariableId;

    // -------------------- METHODS ----------------------
    void Start ()
    {
        Renderer renderer = GetComponent<Renderer>();
        // renderer.material gives this renderer its own material instance, so other objects
        // sharing the material are unaffected.
        _material = renderer.material;
        _shaderVariableId = Shader.PropertyToID(_shaderVariable);
    }

    private void Update()
    {
        _material.SetFloat(_shaderVariableId, _value);
    }
}
