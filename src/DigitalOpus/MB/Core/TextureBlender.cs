using UnityEngine;

namespace DigitalOpus.MB.Core
{
    /// <summary>
    /// Adjusts texture colors and material properties for one shader family during atlas baking.
    /// </summary>
    public interface TextureBlender
    {
        /// <summary>
        /// Return true only for shader names this blender handles.
        /// </summary>
        bool DoesShaderNameMatch(string shaderName);
        /// <summary>
        /// Called before TintTexture. Optional.
        /// </summary>
        /// <param name="sourceMat"></param>
        /// <param name="shaderTexturePropertyName"></param>
        void OnBeforeTintTexture(Material sourceMat, string shaderTexturePropertyName);
        /// <summary>
        /// Make changes to the color of pixel pixelColor that was taken from the texture source on material texSourceMat.
        /// </summary>
        /// <param name="shaderPropertyName"></param>
        /// <param name="pixelColor"></param>
        /// <returns></returns>
        Color OnBlendTexturePixel(string shaderPropertyName, Color pixelColor);

        /// <summary>
        /// Return true only when the two materials' non-texture properties match, so they can share
        /// one combined material.
        /// </summary>
        bool NonTexturePropertiesAreEqual(Material a, Material b);
				
		/// <summary>
		/// CopyPropertiesFromMaterial
		/// Copy from src material to result material the property value that will be set on the result of the mesh combine.
		/// NOTE: any blended textures will be overwritten with the blended texture.
		/// EXAMPLE: Set the _Mode property for standard shader so that the result material renders with the correct blend mode.
		/// </summary>
		/// <param name="resultMaterial"></param>
		void SetNonTexturePropertyValuesOnResultMaterial(Material resultMaterial);

        /// <summary>
        /// Gives the color to use when the texture is missing.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="texPropertyName"></param>
        /// <returns>The color to use if the texture is missing.</returns>
        Color GetColorIfNoTexture(Material m, ShaderTextureProperty texPropertyName);
		
    }
}
