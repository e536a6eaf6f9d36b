/*
 * Each test starts the built program as a separate dotnet process through Run, pipes in a scripted
 * series of typed lines and collects everything it prints. Run also checks that the process exits
 * with code zero and can set a time zone so the local clock shows a chosen hour. It returns the
 * output split into lines, which the tests match by fixed position, by searching from a known
 * line, or by containment.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Xunit;

/// <summary>
/// Each test runs the chat as a user starts it, types lines on its standard input and reads what
/// it prints.
/// </summary>
public class ChatTests
{
    /// <summary>
    /// The two complaints that follow each interruption of the count.
    /// </summary>
    private const string Complaint1 = "Aghk! You interrupted me. I was so close to ten,";
    private const string Complaint2 = "You better be sorry. I'll count again. Wait for me to finish!";

    // Enter presses before the chat reads the name.
    private static readonly string BeforeName = new string('\n', 19);

    /// <summary>
    /// Hour defaults to -1, which leaves the machine's own time zone in place.
    /// </summary>
    private static string[] Run(string input, int hour = -1)
    {
        var start = new ProcessStartInfo("dotnet", "Program.dll")
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        // The console writes colours to a redirected output only when told to.
        start.Environment["DOTNET_SYSTEM_CONSOLE_ALLOW_ANSI_COLOR_REDIRECTION"] = "1";
        // A terminal type is also supplied so the console has one to write colour codes for.
        start.Environment["TERM"] = "xterm";
        if (hour >= 0)
        {
            // An Etc/GMT-N zone is N hours ahead of UTC.
            int ahead = ((hour - DateTime.UtcNow.Hour) % 24 + 36) % 24 - 12;
            // For a target hour of 12 at 20 UTC, the shift is (-8 % 24 + 36) % 24 - 12 = -8,
            // giving Etc/GMT+8, where it is noon; the result always falls in -12..11.
            start.Environment["TZ"] = ahead > 0 ? "Etc/GMT-" + ahead : "Etc/GMT+" + -ahead;
        }

        using var process = Process.Start(start);
        process.StandardInput.Write(input);
        // Closing input ends the stream, so the program is never left waiting for more typing
        // after the script runs out.
        process.StandardInput.Close();
        // Output is read to the end before waiting, so a full pipe cannot block the child while
        // the test waits on it.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        return output.Split('\n');
    }

    [Fact]
    public void WakeUpSetsTheColoursAndSpeaksAfterEachEnter()
    {
        string[] lines = Run("");

        // Colour escape codes come before the greeting, so only the end of the first line is
        // compared.
        Assert.EndsWith("\e[33m\e[45mBeep Boop Beep Boop", lines[0]);
        Assert.Equal(
            new[] { "...ZzZzZz", "...zZz", "...", "Wha-?! @_@", "Oh, you're a human! 0o0", "What time is it?" },
            lines[1..7]);
    }

    [Theory]
    [InlineData(11, "It's still morning! Why did you wake me up? You should've woken me up at lunchtime.")]
    [InlineData(12, "Time for lunch! Yay!")]
    public void TimeOfDayReplyFollowsTheClocksHour(int hour, string reply)
    {
        // Six Enter presses reach the time question at index 6; the typed answer is ignored, and
        // the reply depends only on the clock's hour.
        string[] lines = Run("\n\n\n\n\n\n7 o'clock\n", hour);

        Assert.Equal(new[] { "What time is it?", reply, "Let me count to ten first. I just woke up." }, lines[6..9]);
    }

    [Fact]
    public void CountIsInterruptedBeforeTenAndAgainAfterIt()
    {
        string[] lines = Run("");

        int start = Array.IndexOf(lines, "Let me count to ten first. I just woke up.");
        var expected = Enumerable.Range(1, 9).Select(number => number.ToString())
            .Concat(new[] { Complaint1, Complaint2, "10", Complaint1, Complaint2, "...It couldn't be helped, huh?" });
        // The 15 lines are nine numbers, two complaints, "10", two complaints and the closing
        // remark.
        Assert.Equal(expected, lines[(start + 1)..(start + 16)]);
    }

    [Fact]
    public void AnswersGoBackIntoTheSentencesAsTyped()
    {
        string[] lines = Run(BeforeName + "Ann Lee\nfine, thanks\n\n20\nfemale\n");

        Assert.Contains("Nice to meet you Ann Lee! What's up? How's life? How are you doing today?", lines);
        // The typed answer is shown between doubled single quotes.
        Assert.Contains("Oh, I see. You said ''fine, thanks''. I'm glad you let me know.", lines);
        Assert.Contains("You are female. Alright.", lines);
        Assert.Contains("Mhm, mkay. Let's have a look at the information you've given me Ann Lee. So your name is Ann Lee, right? "
            + "You classify yourself as a female human, AND you're 20 years old already?! Wow, looking good. Tell me all your secrets!", lines);
    }

    // Numbers add; text joins with +, and counts as 0 with - and /.
    [Theory]
    [InlineData("7", "8", "-3", "4 or 3", "12")]
    [InlineData("abc", "abc1", "-10", "0 or 0", "abc14")]
    public void AgeSums(string age, string nextYear, string tenYearsAgo, string half, string inFiveYears)
    {
        // With age 7, half is 3.5, which is reported rounded both up and down as "4 or 3".
        string[] lines = Run(BeforeName + "\n\n\n" + age + "\n");

        Assert.Contains("You know, you'll be " + nextYear + " years old next year if you haven't already had your birthday this year... Keep up the good work.", lines);
        Assert.Contains("You were " + tenYearsAgo + " years old ten years ago. I bet a lot has changed.", lines);
        Assert.Contains("Half your age would be about " + half + " years old, eh? What were you like back then", lines);
        Assert.Contains("And you'll be " + inFiveYears + " in 5 years. Time flies. What do you think you would you have done by the time that you're " + inFiveYears + "?", lines);
    }

    [Fact]
    public void GoodbyePausesThenPutsTheColoursBack()
    {
        string[] lines = Run("");

        // The last line resets the terminal to its default foreground and background colours.
        Assert.Equal(
            new[]
            {
                "Yes, OK. Uh, I'd like to stay more to chat but the author provided no further instructions. Blame her, haha. It was nice to meet you. Goodbye!",
                "Press any key to continue...",
                "\e[39;49m",
            },
            lines[^3..]);
    }
}
