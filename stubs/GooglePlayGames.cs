// Stand-in for Google Play Games (GooglePlayGames): sign-in succeeds; the leaderboard and
// achievements screens opened and the scores reported are recorded; the saved-game client keeps its
// files in memory and opens, commits and reads them back for real.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    /// <summary>
    /// Sign-in and ReportScore always succeed at once, where the real service can fail, and the two
    /// UI calls only count. Saved games live in a dictionary in memory and are lost when the
    /// process ends. The data source and conflict strategy are ignored, and a file opened for the
    /// first time reads back as empty bytes.
    /// </summary>
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static readonly Dictionary<string, long> puntajes = new Dictionary<string, long>();
        public static int tablasMostradas;
        public static int logrosMostrados;

        static readonly PlayGamesPlatform plataforma = new PlayGamesPlatform();

        public bool authenticated { get; private set; }

        public ILocalUser localUser
        {
            get { return this; }
        }

        public ISavedGameClient SavedGame { get; } = new ClienteDeGuardado();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = plataforma;
            return plataforma;
        }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            puntajes[board] = score;
            callback?.Invoke(true);
        }

        public void ShowAchievementsUI()
        {
            logrosMostrados++;
        }

        public void ShowLeaderboardUI()
        {
            tablasMostradas++;
        }

        class Archivo : ISavedGameMetadata
        {
            public string nombre;
            public string descripcion;
        }

        class ClienteDeGuardado : ISavedGameClient
        {
            readonly Dictionary<string, byte[]> archivos = new Dictionary<string, byte[]>();

            public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
            {
                if (!archivos.ContainsKey(filename))
                {
                    archivos[filename] = new byte[0];
                }
                callback(SavedGameRequestStatus.Success, new Archivo { nombre = filename });
            }

            public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
            {
                Archivo archivo = (Archivo)metadata;
                archivos[archivo.nombre] = (byte[])updatedBinaryData.Clone();
                archivo.descripcion = updateForMetadata.descripcion;
                callback(SavedGameRequestStatus.Success, archivo);
            }

            public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
            {
                completedCallback(SavedGameRequestStatus.Success, (byte[])archivos[((Archivo)metadata).nombre].Clone());
            }
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum ConflictResolutionStrategy
    {
        UseLongestPlaytime
    }

    public enum SavedGameRequestStatus
    {
        Success
    }

    public interface ISavedGameMetadata
    {
    }

    public struct SavedGameMetadataUpdate
    {
        internal string descripcion;

        public class Builder
        {
            string descripcion;

            public Builder WithUpdatedDescription(string description)
            {
                descripcion = description;
                return this;
            }

            public SavedGameMetadataUpdate Build()
            {
                return new SavedGameMetadataUpdate { descripcion = descripcion };
            }
        }
    }

    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
    }
}
