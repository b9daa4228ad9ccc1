/*
 * Buffers deals-page telemetry in ten lists, one per kind of user action, and hands each non-empty
 * list to the base push as a separate batch. Most public methods only append a timestamped record.
 * AddComment and the two game-click methods first drop an unsent record for the same game, so only
 * the latest one survives. The settings and wishlist lists mix actions, told apart by an action
 * type field, and keep every call in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
	internal class DealsDetectModule : BaseDetectModule, IDealsDetectModule
	{
		private IList<DealsSetting> _settings = new List<DealsSetting>();
		private IList<DealsSearch> _searchs = new List<DealsSearch>();
		private IList<DealsAddComment> _addComments = new List<DealsAddComment>();
		private IList<DealsComparePrice> _comparePrices = new List<DealsComparePrice>();
		private IList<DealsFeedback> _feedbacks = new List<DealsFeedback>();
		private IList<DealsNavigateToBuyPage> _navigateToBuyPages = new List<DealsNavigateToBuyPage>();
		private IList<DealsShare> _shares = new List<DealsShare>();
		private IList<DealsWishlist> _wishlists = new List<DealsWishlist>();
		private IList<DealsRecommended> _recommended = new List<DealsRecommended>();
		private IList<DealsRelatedGames> _relatedGames = new List<DealsRelatedGames>();

		public DealsDetectModule(ICortexLogger logger)
			: base(logger)
		{
		}

		/// <summary>
		/// Each non-empty list gives one copied array, in the order of these checks, so up to ten
		/// batches go out per push.
		/// </summary>
		protected override IEnumerable<IEnumerable<object>> IterateDataItems()
		{
			var dataItems = new List<IEnumerable<object>>();
			if (_settings.Count > 0)
			{
				dataItems.Add(_settings.ToArray());
			}

			if (_searchs.Count > 0)
			{
				dataItems.Add(_searchs.ToArray());
			}

			if (_addComments.Count > 0)
			{
				dataItems.Add(_addComments.ToArray());
			}

			if (_comparePrices.Count > 0)
			{
				dataItems.Add(_comparePrices.ToArray());
			}

			if (_feedbacks.Count > 0)
			{
				dataItems.Add(_feedbacks.ToArray());
			}

			if (_navigateToBuyPages.Count > 0)
			{
				dataItems.Add(_navigateToBuyPages.ToArray());
			}

			if (_shares.Count > 0)
			{
				dataItems.Add(_shares.ToArray());
			}

			if (_wishlists.Count > 0)
			{
				dataItems.Add(_wishlists.ToArray());
			}

			if (_recommended.Count > 0)
			{
				dataItems.Add(_recommended.ToArray());
			}

			if (_relatedGames.Count > 0)
			{
				dataItems.Add(_relatedGames.ToArray());
			}

			return dataItems;
		}

		/// <summary>
		/// Every list here must also appear in IterateDataItems, otherwise its records are never
		/// sent nor removed.
		/// </summary>
		protected override void Clear()
		{
			RemovePushed(_settings);
			RemovePushed(_searchs);
			RemovePushed(_addComments);
			RemovePushed(_comparePrices);
			RemovePushed(_feedbacks);
			RemovePushed(_navigateToBuyPages);
			RemovePushed(_shares);
			RemovePushed(_wishlists);
			RemovePushed(_recommended);
			RemovePushed(_relatedGames);
		}

		public void InitSetting(bool isNotifyWishlistGame)
		{
			// Init and Changed settings records share one list and are sent together, in call
			// order.
			_settings.Add(new DealsSetting
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				ActionType = DealsSettingActionTypes.Init,
				IsEnableWishlistNotification = isNotifyWishlistGame
			});
		}

		public void Search(string key)
		{
			// Every search is kept, including repeated keys.
			_searchs.Add(new DealsSearch
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				Key = key
			});
		}

		public void ChangeSetting(bool isNotifyWishlistGame)
		{
			_settings.Add(new DealsSetting
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				ActionType = DealsSettingActionTypes.Changed,
				IsEnableWishlistNotification = isNotifyWishlistGame
			});
		}

		public void AddComment(string gameName, double grade)
		{
			// Keyed by game name only: rating the same game twice before a push leaves one record,
			// with the newer grade and timestamp, moved to the end of the list.
			var old = _addComments.FirstOrDefault(m => m.GameName == gameName);
			if (old != null)
				_addComments.Remove(old);
			_addComments.Add(new DealsAddComment
			{
				GameName = gameName,
				Grade = grade,
				Timestamp = S3AvroFormater.GetUtcNow()
			});
		}

		public void ComparePrice(string gameName)
		{
			// Each call appends a record; repeated comparisons for one game are not merged.
			_comparePrices.Add(new DealsComparePrice
			{
				GameName = gameName,
				Timestamp = S3AvroFormater.GetUtcNow()
			});
		}

		public void Feedback(string gameName, Abstractions.DealsFeedbackTypes type)
		{
			// Artwork feedback is stored as Cover; every other type, including Price, is stored as
			// Price.
			var feedbackType = type switch
			{
				Abstractions.DealsFeedbackTypes.Artwork => Models.DealsFeedbackTypes.Cover,
				Abstractions.DealsFeedbackTypes.Price => Models.DealsFeedbackTypes.Price,
				_ => Models.DealsFeedbackTypes.Price,
			};
			_feedbacks.Add(new DealsFeedback
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				GameName = gameName,
				DealsFeedbackType = feedbackType
			});
		}

		public void NavigateToBuyPage(string gameName, string distributor, string url)
		{
			// Records the distributor and url exactly as given; repeated visits each add a record.
			_navigateToBuyPages.Add(new DealsNavigateToBuyPage
			{
				Distributor = distributor,
				GameName = gameName,
				Timestamp = S3AvroFormater.GetUtcNow(),
				Url = url
			});
		}

		public void Share(string gameName, DealsSocialPlatforms platform)
		{
			// Matches by member name; an unmatched name leaves network at the default
			// SharingSocialNetworks value, which is then recorded.
			Enum.TryParse<SharingSocialNetworks>(platform.ToString(), out SharingSocialNetworks network);
			_shares.Add(new DealsShare
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				GameName = gameName,
				SocialNetwork = network
			});
		}

		public void AddToWishlist(string gameName)
		{
			// Adds and removes share one list and are not merged, so adding then removing a game
			// sends two records.
			_wishlists.Add(new DealsWishlist
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				GameName = gameName,
				ActionType = DealsWishlistActionTypes.Add
			});
		}

		public void RemoveFromWishlist(string gameName)
		{
			_wishlists.Add(new DealsWishlist
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				GameName = gameName,
				ActionType = DealsWishlistActionTypes.Remove
			});
		}

		public void RecommendedGamesClick(int gameId, string gameName, DealsGameClickTypes type)
		{
			// Keyed by game id and click type together: two clicks of one type on game 7 leave one
			// record, while a click of another type on game 7 is kept beside it.
			var old = _recommended.FirstOrDefault(m => m.GameId == gameId && m.ActionType == type);
			if (old != null)
				_recommended.Remove(old);
			_recommended.Add(new DealsRecommended
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				GameId = gameId,
				GameName = gameName,
				ActionType = type
			});
		}

		public void RelatedGamesClick(int gameId, string gameName, DealsGameClickTypes type)
		{
			// Same replacement rule as RecommendedGamesClick, applied to the related-games list.
			var old = _relatedGames.FirstOrDefault(m => m.GameId == gameId && m.ActionType == type);
			if (old != null)
				_relatedGames.Remove(old);
			_relatedGames.Add(new DealsRelatedGames
			{
				Timestamp = S3AvroFormater.GetUtcNow(),
				GameId = gameId,
				GameName = gameName,
				ActionType = type
			});
		}
	}
}
