/*
 * Destroy takes effect at the end of the frame, so the children still count under the transform
 * until then; returning the transform allows chained calls.
 */
using UnityEngine;

//용도 : transform 에 들어있는 모든 객체 모두 삭제
//사용법 : transform.Clear() <- 이런식으로 쓴다.

public static class TransformEx {
    public static Transform Clear(this Transform transform) {
        foreach (  Transform child in transform) {
            Object.Destroy(child.gameObject);
        }
        return transform;
    }
}
