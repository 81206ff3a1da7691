namespace DigitalOpus.MB.Core
{
    using System;
    using UnityEngine;
    using System.Linq;
#if UNITY_5_6_OR_NEWER
    using UnityEngine.Profiling;
#endif
    [System.Serializable]
    public enum MB2_OutputOptions
    {
        bakeIntoSceneObject,
        bakeMeshAssetsInPlace,
        bakeIntoPrefab,
    };

    [System.Serializable]
    public enum MB_OutputOptions
    {
        bakeIntoPrefab, //prefab (and mesh asset)
        bakeMeshsInPlace, //combined meshes are stored in the meshes field of mesh baker.
        bakeTextureAtlasesOnly, //does just textures set to non-atlas option, works like bakeMeshsInPlace
        bakeIntoSceneObject //combined meshes are attached to the same object as mesh baker
    }

    [System.Serializable]
    public enum MB2_LightmapOptions
    {
        preserve_current_lightmapping, //default
        ignore_UV2, //ignore the UV2 channel on the source mesh
        copy_UV2_unchanged, //just copy UV2 from the source mesh
        generate_new_UV2_layout, //Using UnityEditor.UnwrapParam.SetDefaults, UnityEditor.Unwrapping.GenerateSecondaryUVSet
        copy_UV2_unchanged_to_separate_rects, //copy UV2 and modify it and pack so that each uv2 fits a separate rectangle in the UV2 atlas
    };

    public enum MB2_ValidationLevel
    {
        none,
        quick,
        robust
    };

    public enum MB2_PackingAlgorithmEnum
    {
        UnitysPackTextures,
        MeshBakerTexturePacker,
        MeshBakerTexturePacker_Fast
    }

    public enum MB_RenderType
    {
        meshRenderer = 0,
        skinnedMeshRenderer = 1,
    }

    public enum MB_ObjsToCombineTypes
    {
        prefabOnly,
        sceneObjOnly,
        dontCare
    }

    public enum MB2_LogLevel
    {
        none,
        error,
        warn,
        info,
        debug,
        trace
    }

    public delegate void ProgressUpdateDelegate(string msg, float progress);

    public delegate bool ProgressUpdateCancelableDelegate(string msg, float progress);
}
