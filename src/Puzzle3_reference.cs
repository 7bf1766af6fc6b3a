/*
 * Drives a repeating pattern on nine tile renderers. Start launches MakeSequence, which turns the
 * tiles red one per second in the fixed order 9, 5, 7, 4, 2, 3, 8, 6, 1, pauses two seconds, then
 * turns all nine black and starts over. Piece and PieceOut only set colours and yield one frame,
 * and MakeSequence waits for each before going on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Puzzle3_reference : MonoBehaviour
{

    /// <summary>
    /// All nine must be assigned, or the sequence throws when it reaches an empty slot.
    /// </summary>
    public MeshRenderer piece1;
    public MeshRenderer piece2;
    public MeshRenderer piece3;
    public MeshRenderer piece4;
    public MeshRenderer piece5;
    public MeshRenderer piece6;
    public MeshRenderer piece7;
    public MeshRenderer piece8;
    public MeshRenderer piece9;

    public Color black = Color.black;
    public Color red = Color.red;

    /// <summary>
    /// Checked only at the top of each cycle, so clearing it stops the loop after the current
    /// cycle's reset.
    /// </summary>
    public bool whileBool = true;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(MakeSequence());
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// One cycle lasts about eleven seconds: nine one-second waits, the two-second pause, and one
    /// frame per helper.
    /// </summary>
    IEnumerator MakeSequence()
    {
        while (whileBool)
        {
            yield return new WaitForSeconds(1);
            yield return StartCoroutine(Piece(piece9, red));

            yield return new WaitForSeconds(1);
            yield return StartCoroutine(Piece(piece5, red));

            yield return new WaitForSeconds(1);
            yield return StartCoroutine(Piece(piece7, red));

            yield return new WaitForSeconds(1);
            yield return StartCoroutine(Piece(piece4, red));

            yield return new WaitForSeconds(1);
            yield return StartCoroutine(Piece(piece2, red));

            yield return new WaitForSeconds(1);
            yield return StartCoroutine(Piece(piece3, red));

            yield return new WaitForSeconds(1);
            yield return StartCoroutine(Piece(piece8, red));

            yield return new WaitForSeconds(1);
            yield return StartCoroutine(Piece(piece6, red));

            yield return new WaitForSeconds(1);
            yield return StartCoroutine(Piece(piece1, red));

            yield return new WaitForSeconds(2);
            yield return StartCoroutine(PieceOut(piece1, piece2, piece3, piece4, piece5, piece6, piece7, piece8, piece9, black));
        }
    }

    IEnumerator Piece(MeshRenderer piece, Color color)
    {
        // Renderer.material gives this renderer its own material copy, so the colour change
        // doesn't reach others sharing it.
        piece.material.color = color;
        yield return null;
    }

    IEnumerator PieceOut(MeshRenderer piece1, MeshRenderer piece2, MeshRenderer piece3, MeshRenderer piece4, MeshRenderer piece5, MeshRenderer piece6, MeshRenderer piece7, MeshRenderer piece8, MeshRenderer piece9, Color color)
    {
        piece1.material.color = color;
        piece2.material.color = color;
        piece3.material.color = color;
        piece4.material.color = color;
        piece5.material.color = color;
        piece6.material.color = color;
        piece7.material.color = color;
        piece8.material.color = color;
        piece9.material.color = color;
        yield return null;
    }
}
