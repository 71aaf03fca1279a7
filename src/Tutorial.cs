using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Shows a pointing hand on an object and a character whose dialogue types out a line.
/// </summary>
public class Tutorial : MonoBehaviour
{
    public static Tutorial instance;

    [Header("GameObjects")]
    public GameObject hand;
    public GameObject dialogue;

    [Header("UI Stuff")]
    public Text dialogueText;
    public Image characterImage;
    public Sprite[] characterSprites;

    [Header("Other Variables")]
    public float timeOfTypingLetter;
    public Coroutine typingCoroutine;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The hand moves onto the object, then presses it.
    /// </summary>
    public void MoveHandOnPositionAndClick(GameObject item)
    {
        hand.SetActive(true);
        hand.transform.DOKill();
        hand.transform.DOMove(item.transform.position, 0.3f).OnComplete(() => {
            hand.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.2f).OnComplete(() => {
                hand.transform.DOScale(Vector3.one, 0.2f);
            });
        });
    }

    /// <summary>
    /// characterNumber picks the character who says the line.
    /// </summary>
    public void typeWordOnDialogueOfCharacter(string line, int characterNumber)
    {
        dialogue.SetActive(true);
        characterImage.sprite = characterSprites[characterNumber];
        if (typingCoroutine != null)
        {
            StopCoroutine(typingCoroutine);
        }
        typingCoroutine = StartCoroutine(typeWord(line));
    }

    IEnumerator typeWord(string line)
    {
        dialogueText.text = "";
        foreach (char letter in line)
        {
            dialogueText.text += letter;
            yield return new WaitForSeconds(timeOfTypingLetter);
        }
    }

    public void offTutorial()
    {
        if (typingCoroutine != null)
        {
            StopCoroutine(typingCoroutine);
        }
        hand.SetActive(false);
        dialogue.SetActive(false);
    }
}
